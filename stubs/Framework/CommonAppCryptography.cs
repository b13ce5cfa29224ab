// Stand-in for the maker's LanvoDor.Common.Library.Public.SymCryptography (symmetric encryption of settings), not
// available anywhere: AES with a key derived from Key and Salt (PBKDF2, SHA-256); the result is Base64 text.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LanvoDor.Common.Library.Public
{
    public class SymCryptography
    {
        public string Key { get; set; }

        public string Salt { get; set; }

        public string Encrypt(string text)
        {
            byte[] salt = Encoding.UTF8.GetBytes(Salt);
            byte[] key = Rfc2898DeriveBytes.Pbkdf2(Key ?? string.Empty, salt, 10000, HashAlgorithmName.SHA256, 48);
            using (Aes aes = Aes.Create())
            {
                aes.Key = key[..32];
                aes.IV = key[32..];
                byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(aes.EncryptCbc(plain, aes.IV));
            }
        }
    }
}
