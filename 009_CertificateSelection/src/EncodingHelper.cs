namespace CertificateSelection
{
	/// <summary>
	/// Text and byte conversions for store names, paths and key data.
	/// </summary>
	public static class EncodingHelper
	{
		/// <summary>Text to bytes (UTF-8).</summary>
		public static byte[] ToBytes(string s)
		{
			return System.Text.Encoding.UTF8.GetBytes(s ?? "");
		}

		/// <summary>Bytes to text (UTF-8).</summary>
		public static string ToText(byte[] b)
		{
			return b == null ? "" : System.Text.Encoding.UTF8.GetString(b);
		}

		/// <summary>Ordinal equality of two texts.</summary>
		public static bool TextEquals(string a, string b)
		{
			return string.Equals(a, b, System.StringComparison.Ordinal);
		}
	}
}
