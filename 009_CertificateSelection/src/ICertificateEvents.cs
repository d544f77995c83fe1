namespace CertificateSelection
{
	/// <summary>
	/// Callbacks through which the certificate manager reports stores, certificates, keys and errors.
	/// </summary>
	public interface ICertificateEvents
	{
		void FireCertChain(byte[] certEncoded, string certSubject, string certIssuer, string certSerialNumber, int trustStatus, int trustInfo);
		void FireCertList(byte[] certEncoded, string certSubject, string certIssuer, string certSerialNumber, bool hasPrivateKey);
		void FireKeyList(string keyName, int keyType, string algorithm, int keyLength);
		void FireError(int errorCode, string description);
		void FireStoreList(string store);
	}
}
