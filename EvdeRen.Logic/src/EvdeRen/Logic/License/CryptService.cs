/*
 * Encrypt and TryDecrypt reverse each other only when given the same key string, since both derive
 * the key through CreateAes.
 */
namespace EvdeRen.Logic.License
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// AES with a key hashed from the given string; the random IV leads the encrypted bytes.
    /// </summary>
    public class CryptService : ICryptService
    {
        public byte[] Encrypt(byte[] data, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                aes.GenerateIV();
                // EncryptCbc pads with PKCS7, so 20 data bytes become 32, and the result is 16 +
                // 32 = 48 bytes.
                byte[] encrypted = aes.EncryptCbc(data, aes.IV);
                byte[] result = new byte[aes.IV.Length + encrypted.Length];
                Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                Buffer.BlockCopy(encrypted, 0, result, aes.IV.Length, encrypted.Length);
                return result;
            }
        }

        public bool TryDecrypt(byte[] encryptedData, string key, out byte[] decryptedData)
        {
            decryptedData = null;
            using (Aes aes = CreateAes(key))
            {
                int ivLength = aes.BlockSize / 8;
                // With a 128-bit block the IV is 16 bytes; input of 16 bytes or fewer holds no
                // ciphertext, so decryption is skipped.
                if (encryptedData == null || encryptedData.Length <= ivLength)
                {
                    return false;
                }

                try
                {
                    decryptedData = aes.DecryptCbc(encryptedData.AsSpan(ivLength), encryptedData.AsSpan(0, ivLength));
                    return true;
                }
                catch (CryptographicException)
                {
                    return false;
                }
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            // SHA-256 yields 32 bytes, so AES-256 is used; a null key hashes like an empty string.
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key ?? string.Empty));
            return aes;
        }
    }
}
