/*
 * Wraps one Rijndael (AES) key and IV and applies them in either direction to byte arrays,
 * strings, open file streams and named files. Each public operation picks a direction, then the
 * private helpers build an encryptor or decryptor from m_Rijndael and push the data through a
 * CryptoStream with PKCS7 padding. Strings, buffers and streams take one static lock shared by
 * every instance, while named-file operations take a second static lock. Stream and file
 * operations turn any failure into false, whereas the byte and string methods let exceptions reach
 * the caller.
 */
using WellaRio.Processing;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WellaRio.Cryptography
{
    /// <summary>
    /// Holds key material in m_Rijndael until Dispose, so callers should wrap instances in using.
    /// </summary>
    public class Encryption : IDisposable
    {
        private volatile bool m_Disposed = false;
        /// <summary>
        /// Set up once in a constructor; each operation creates a fresh transform from it, so the
        /// key and IV stay the same for the life of the instance.
        /// </summary>
        private readonly RijndaelManaged m_Rijndael = new RijndaelManaged();
        /// <summary>
        /// Static, so concurrent calls on different instances also wait for each other.
        /// </summary>
        private static readonly object m_Lock = new object();
        private static readonly object m_FileLock = new object();
        public Encryption(string key, string iv)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Key argument not provided");
            }
            if (string.IsNullOrWhiteSpace(iv))
            {
                throw new ArgumentException("IV argument not provided");
            }
            // Sets a static HashFunction option that stays set for every later hashing caller in
            // the process, not just this instance.
            HashFunction.UpperCase = true;
            // The key is the UTF-8 bytes of the MD5 hash text, so its length equals that text's
            // length and must be a size Rijndael accepts, or the Key setter throws.
            m_Rijndael.Key = Encoding.UTF8.GetBytes(HashFunction.Hash(key, HashType.MD5));
            // Only the first 16 characters are kept so the IV is 16 bytes, matching the default
            // 128-bit block; hash text shorter than 16 characters would make Substring throw.
            m_Rijndael.IV = Encoding.UTF8.GetBytes(HashFunction.Hash(iv, HashType.MD5).Substring(0, 16));
            m_Rijndael.Padding = PaddingMode.PKCS7;
        }

        public Encryption(string password, byte[] salt)
        {
            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentException("Password argument not provided");
            }
            if (salt == null)
            {
                throw new ArgumentException("Salt argument not provided");
            }
            // Successive GetBytes calls continue one derived sequence, so the key takes the first
            // 32 bytes (256 bits) and the IV the next 16; swapping the two calls would change both
            // values.
            var passwordDerived = new PasswordDeriveBytes(password, salt);
            m_Rijndael.Key = passwordDerived.GetBytes(256 / 8);
            m_Rijndael.IV = passwordDerived.GetBytes(128 / 8);
            m_Rijndael.Padding = PaddingMode.PKCS7;
        }

        /// <summary>
        /// Trims before encoding as UTF-16, so leading and trailing whitespace never survive a
        /// round trip; "abc" becomes 6 bytes and, after PKCS7 padding, a 16-byte ciphertext.
        /// </summary>
        public byte[] EncryptString(string source)
        {
            lock (m_Lock)
            {
                return EncryptionByteIO(Encoding.Unicode.GetBytes(source.Trim()), EncryptionMode.Encrypt);
            }
        }

        /// <summary>
        /// Expects bytes made by EncryptString with the same key and IV; a wrong key usually shows
        /// up as a CryptographicException during padding removal, which propagates.
        /// </summary>
        public string DecryptString(byte[] source)
        {
            lock (m_Lock)
            {
                return Encoding.Unicode.GetString(EncryptionByteIO(source, EncryptionMode.Decrypt)).Trim();
            }
        }

        public byte[] EncryptBuffer(byte[] source)
        {
            lock (m_Lock)
            {
                return EncryptionByteIO(source, EncryptionMode.Encrypt);
            }
        }

        public byte[] DecryptBuffer(byte[] source)
        {
            lock (m_Lock)
            {
                return EncryptionByteIO(source, EncryptionMode.Decrypt);
            }
        }

        /// <summary>
        /// Both streams are rewound to position 0, so they must be seekable and the whole source is
        /// processed wherever the caller left it. Any exception, including a bad key on decryption,
        /// becomes false.
        /// </summary>
        public bool EncryptStream(FileStream sourceStream, FileStream destinationStream)
        {
            try
            {
                lock (m_Lock)
                {
                    EncryptionStreamIO(sourceStream, destinationStream, EncryptionMode.Encrypt);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public bool DecryptStream(FileStream sourceStream, FileStream destinationStream)
        {
            try
            {
                lock (m_Lock)
                {
                    EncryptionStreamIO(sourceStream, destinationStream, EncryptionMode.Decrypt);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs under m_FileLock rather than m_Lock, so a file operation can overlap a buffer or
        /// stream operation.
        /// </summary>
        public bool EncryptFile(string sourceFilename, string destinationFilename)
        {
            try
            {
                lock (m_FileLock)
                {
                    EncryptionFileIO(sourceFilename, destinationFilename, EncryptionMode.Encrypt);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public bool DecryptFile(string sourceFilename, string destinationFilename)
        {
            try
            {
                lock (m_FileLock)
                {
                    EncryptionFileIO(sourceFilename, destinationFilename, EncryptionMode.Decrypt);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Writes the whole input through a CryptoStream into memory and returns everything it
        /// produced.
        /// </summary>
        private byte[] EncryptionByteIO(byte[] source, EncryptionMode encryptionMode)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, CryptoTransform(encryptionMode), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(source, 0, source.Length);
                    }
                    // The CryptoStream must be disposed before ToArray because disposal writes the
                    // final padded block; reading earlier would lose the last block of output.
                    return memoryStream.ToArray();
                }
            }
            catch
            {
                throw;
            }
        }

        private void EncryptionStreamIO(FileStream sourceStream, FileStream destinationStream, EncryptionMode encryptionMode)
        {
            try
            {
                // Copies in 4096-byte chunks, so files of any size are processed without loading
                // them whole.
                var buffer = new byte[4096];
                sourceStream.Position = 0;
                destinationStream.Position = 0;
                // Disposing the CryptoStream flushes the final block and also closes
                // destinationStream, so the caller cannot keep using that stream afterwards.
                using (var cryptoStream = new CryptoStream(destinationStream, CryptoTransform(encryptionMode), CryptoStreamMode.Write))
                {
                    var count = sourceStream.Read(buffer, 0, 4096);
                    while (count != 0)
                    {
                        cryptoStream.Write(buffer, 0, count);
                        count = sourceStream.Read(buffer, 0, 4096);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void EncryptionFileIO(string sourceFilename, string destinationFilename, EncryptionMode encryptionMode)
        {
            // Validation failures throw ArgumentException, which the public file methods turn into
            // false.
            if (string.IsNullOrWhiteSpace(sourceFilename) || !File.Exists(sourceFilename))
            {
                throw new ArgumentException("Source filename not provided or does not exist");
            }
            if (string.IsNullOrWhiteSpace(destinationFilename))
            {
                throw new ArgumentException("Destination filename not provided");
            }
            // Compares full paths ignoring case, so "data.bin" and ".\DATA.BIN" count as one file;
            // opening the same file for reading and with FileMode.Create would truncate the source
            // before it was read.
            if (string.Compare(Path.GetFullPath(sourceFilename), Path.GetFullPath(destinationFilename), true) == 0)
            {
                throw new ArgumentException("Destination filename is the source file");
            }
            try
            {
                // The destination is removed and then recreated with FileShare.None, so no other
                // handle can open it while it is written.
                if (File.Exists(destinationFilename))
                {
                    FileIO.DeleteFile(destinationFilename);
                }
                using (var sourceStream = new FileStream(sourceFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var destinationStream = new FileStream(destinationFilename, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        EncryptionStreamIO(sourceStream, destinationStream, encryptionMode);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private ICryptoTransform CryptoTransform(EncryptionMode encryptionMode)
        {
            try
            {
                // Any mode other than Encrypt yields a decryptor.
                return encryptionMode == EncryptionMode.Encrypt ? m_Rijndael.CreateEncryptor() : m_Rijndael.CreateDecryptor();
            }
            catch
            {
                return null;
            }
        }

        private void Dispose(bool disposing)
        {
            // m_Disposed makes repeated Dispose calls harmless; the Rijndael object is released
            // only on the explicit disposing path.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    m_Rijndael.Dispose();
                }
                m_Disposed = true;
            }
        }
        /// <summary>
        /// Direction flag passed from the public methods down to the shared helpers.
        /// </summary>
        private enum EncryptionMode
        {
            Encrypt,
            Decrypt
        }
    }
}
