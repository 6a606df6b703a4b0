// Stand-in for the maker's framework (LORVAVEX.EVRERA): reversible encryption of short texts
// (passwords, service credentials). AES with a fixed key, so the same text always gives the same
// cipher text.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LORVAVEX.EVRERA.BusinessLayer
{
    public static class CLS_Encryption
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("LORVAVEX.EVRERA");

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            var derive = new Rfc2898DeriveBytes("CLS_Encryption", Salt, 1000);
            var aes = Aes.Create();
            aes.Key = derive.GetBytes(32);
            aes.IV = derive.GetBytes(16);
            return aes;
        }

        public static string Encrypt(string Text)
        {
            if (Text == null) return null;
            using (var aes = CreateAlgorithm())
            using (var encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(Text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string Text)
        {
            if (Text == null) return null;
            try
            {
                using (var aes = CreateAlgorithm())
                using (var decryptor = aes.CreateDecryptor())
                {
                    byte[] data = Convert.FromBase64String(Text);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Decrypt: {0}", ex.Message));
            }
        }
    }
}
