/*
 * Encrypts bytes under a string key. Decryption follows the Try pattern and reports success
 * through its bool result.
 */
namespace EvdeRen.Logic.License
{
    public interface ICryptService
    {
        bool TryDecrypt(byte[] encryptedData, string key, out byte[] decryptedData);

        byte[] Encrypt(byte[] data, string key);
    }
}
