using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;

namespace CertificateSelection
{
	/// <summary>
	/// Opens a certificate store (user or machine X509Store, or a PFX file) and reports its
	/// stores and certificates through <see cref="ICertificateEvents"/>.
	/// </summary>
	public class CertificateManager
	{
		private readonly ICertificateEvents events;
		private readonly ISynchronizeInvoke syncObject;
		private int storeType;
		private string storePassword = "";
		private byte[] store = new byte[0];
		private CertificateEntry certificate;

		public CertificateManager(ICertificateEvents events, ISynchronizeInvoke syncObject)
		{
			this.events = events;
			this.syncObject = syncObject;
		}

		/// <summary>Sets the store type (0 user, 1 machine, 2 PFX file).</summary>
		public void SetStoreType(int value) { storeType = value; }
		public int GetStoreType() { return storeType; }

		/// <summary>Sets the store password (the PFX password).</summary>
		public void SetStorePassword(string value) { storePassword = value ?? ""; }
		public string GetStorePassword() { return storePassword; }

		/// <summary>Sets the store: its name, or the PFX file path.</summary>
		public void SetStore(byte[] value) { store = value ?? new byte[0]; }
		public byte[] GetStore() { return store; }

		/// <summary>Sets the chosen certificate.</summary>
		public void SetCertificate(CertificateEntry value) { certificate = value; }

		/// <summary>Lists the certificates of the current store.</summary>
		public void ListStoreCertificates()
		{
			foreach (X509Certificate2 cert in OpenCertificates(storeType, store, storePassword))
			{
				X509Certificate2 c = cert;
				Fire(() => events.FireCertList(c.RawData, c.Subject, c.Issuer, c.SerialNumber, c.HasPrivateKey));
			}
		}

		/// <summary>Lists the current user's stores.</summary>
		public void ListUserStores() { ListStores(StoreLocation.CurrentUser); }

		/// <summary>Lists the machine's stores.</summary>
		public void ListMachineStores() { ListStores(StoreLocation.LocalMachine); }

		internal static X509Certificate2Collection OpenCertificates(int type, byte[] store, string password)
		{
			if (type == 2)
			{
				X509Certificate2Collection pfx = new X509Certificate2Collection();
				pfx.Import(EncodingHelper.ToText(store), password, X509KeyStorageFlags.Exportable);
				return pfx;
			}
			if (type != 0 && type != 1)
				throw new NotSupportedException("Store type " + type + " is no certificate store.");
			X509Store x509 = new X509Store(EncodingHelper.ToText(store), type == 0 ? StoreLocation.CurrentUser : StoreLocation.LocalMachine);
			x509.Open(OpenFlags.ReadOnly);
			try
			{
				return new X509Certificate2Collection(x509.Certificates);
			}
			finally
			{
				x509.Close();
			}
		}

		/// <summary>The system stores, in the order Windows lists them (personal first).</summary>
		private static readonly StoreName[] StoreNames = { StoreName.My, StoreName.Root, StoreName.CertificateAuthority,
			StoreName.TrustedPublisher, StoreName.Disallowed, StoreName.AuthRoot, StoreName.TrustedPeople, StoreName.AddressBook };

		private void ListStores(StoreLocation location)
		{
			foreach (StoreName name in StoreNames)
			{
				string storeName = new X509Store(name, location).Name;
				Fire(() => events.FireStoreList(storeName));
			}
		}

		private void Fire(Action action)
		{
			if (syncObject != null && syncObject.InvokeRequired)
				syncObject.Invoke(action, null);
			else
				action();
		}
	}
}
