/*
 * Encrypts and decrypts license file content with AES. The key and IV are derived from
 * Config.strPermutation and the Config salt constants through PasswordDeriveBytes. The string
 * overloads convert UTF-8 text to Base64 ciphertext and back around the byte overloads. Both
 * directions derive key and IV the same way, so a file can be read only with the same passphrase
 * and salt it was written with.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using garrovio.Entities;

namespace garrovio.Utils
{
    public class CryptoUtil
    {
        private Config _config;

        public CryptoUtil(Config config)
        {
            this._config = config;
        }

        public string Encrypt(string strData)
        {
            return System.Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(strData)));
        }

        public string Decrypt(string strData)
        {
            return Encoding.UTF8.GetString(Decrypt(System.Convert.FromBase64String(strData)));
        }

        public byte[] Encrypt(byte[] strData)
        {
            // GetBytes continues one derived stream, so the key takes the first KeySize/8 bytes
            // (32 for AesManaged's default 256-bit key) and the IV the next 16. Swapping the two
            // calls would change both values.
            PasswordDeriveBytes passbytes = new PasswordDeriveBytes(_config.strPermutation, new byte[] { Config.bytePermutation1, Config.bytePermutation2, Config.bytePermutation3, Config.bytePermutation4});

            MemoryStream memstream = new MemoryStream();
            Aes aes = new AesManaged();
            aes.Key = passbytes.GetBytes(aes.KeySize / 8);
            aes.IV = passbytes.GetBytes(aes.BlockSize / 8);

            CryptoStream cryptostream = new CryptoStream(memstream, aes.CreateEncryptor(), CryptoStreamMode.Write);
            cryptostream.Write(strData, 0, strData.Length);
            // Closing the CryptoStream writes the final padded block; MemoryStream.ToArray still
            // works after the stream is closed.
            cryptostream.Close();

            return memstream.ToArray();
        }

        public byte[] Decrypt(byte[] strData)
        {
            PasswordDeriveBytes passbytes = new PasswordDeriveBytes(_config.strPermutation, new byte[] { Config.bytePermutation1, Config.bytePermutation2, Config.bytePermutation3, Config.bytePermutation4 });

            MemoryStream memstream = new MemoryStream();
            Aes aes = new AesManaged();
            aes.Key = passbytes.GetBytes(aes.KeySize / 8);
            aes.IV = passbytes.GetBytes(aes.BlockSize / 8);

            // In write mode the ciphertext goes in and the plaintext collects in memstream; with a
            // wrong key or damaged input, removing the padding at Close normally throws
            // CryptographicException.
            CryptoStream cryptostream = new CryptoStream(memstream, aes.CreateDecryptor(), CryptoStreamMode.Write);
            cryptostream.Write(strData, 0, strData.Length);
            cryptostream.Close();

            return memstream.ToArray();
        }

    }
}
