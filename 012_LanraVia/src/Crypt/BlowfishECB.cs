using System;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace LanraVia.Crypt.Blowfish
{
    /// <summary>Blowfish in ECB mode with the password's UTF-8 bytes as key; text is padded with zero bytes.</summary>
    public static class BlowfishECB
    {
        public static byte[] EncryptQuick(string password, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            Array.Resize(ref data, (data.Length + 7) / 8 * 8);
            return Run(true, password, data);
        }

        public static string DecryptQuick(string password, byte[] data)
        {
            byte[] plain = Run(false, password, data);
            int n = plain.Length;
            while (n > 0 && plain[n - 1] == 0)
                n--;
            return Encoding.UTF8.GetString(plain, 0, n);
        }

        static byte[] Run(bool encrypt, string password, byte[] data)
        {
            // Blowfish takes the key bytes cyclically, so a short key repeated to the engine's
            // four-byte minimum is the same key.
            byte[] key = Encoding.UTF8.GetBytes(password);
            while (key.Length > 0 && key.Length < 4)
                key = key.Concat(Encoding.UTF8.GetBytes(password)).ToArray();
            var engine = new BlowfishEngine();
            engine.Init(encrypt, new KeyParameter(key));
            var result = new byte[data.Length];
            for (int i = 0; i < data.Length; i += 8)
                engine.ProcessBlock(data, i, result, i);
            return result;
        }
    }
}
