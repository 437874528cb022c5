/*
 * Turns strings, byte arrays or files into a digest string using MD5, SHA-1 or SHA-256/384/512,
 * handing the raw digest bytes to Conversion.BytesToHexString for formatting. String input is
 * first encoded with the chosen text encoding, so the same text hashes differently under different
 * encodings. Every public Hash and FileHash method takes one static lock, so all hashing in the
 * process runs one call at a time. Empty input and unknown hash types both give an empty string
 * instead of a digest.
 */
using WellaRio.Processing;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WellaRio.Cryptography
{
    public static class HashFunction
    {
        /// <summary>
        /// Static and writable by any caller; Encryption sets it to true. Nothing in this class
        /// reads it.
        /// </summary>
        public static bool UpperCase { get; set; } = false;
        private static readonly object m_Lock = new object();
        /// <summary>
        /// Defaults to UTF-8; "A" is one byte in UTF-8 but two in UTF-16, so the two give different
        /// digests.
        /// </summary>
        public static string Hash(string source, HashType hashType, EncodingType encodingType = EncodingType.UTF8)
        {
            lock (m_Lock)
            {
                return HashString(EncodedBytes(source, encodingType), hashType);
            }
        }

        public static string Hash(byte[] source, HashType hashType)
        {
            lock (m_Lock)
            {
                return HashString(source, hashType);
            }
        }

        public static string FileHash(string filename, HashType hashType)
        {
            lock (m_Lock)
            {
                try
                {
                    // Opens read-only with read sharing, an 8 KB buffer and a sequential-scan
                    // hint, and closes the file when hashing ends.
                    using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 8 * 1024, FileOptions.SequentialScan))
                    {
                        return HashString(fileStream, hashType);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Neither rewinds nor closes the caller's stream.
        /// </summary>
        public static string FileHash(FileStream stream, HashType hashType)
        {
            lock (m_Lock)
            {
                return HashString(stream, hashType);
            }
        }

        private static string HashString(FileStream fileStream, HashType hashType)
        {
            try
            {
                // An empty file returns "" rather than the digest of zero bytes.
                if (fileStream.Length == 0)
                {
                    return "";
                }
                byte[] buffer = null;
                switch (hashType)
                {
                    case HashType.MD5:
                        // ComputeHash reads from the stream's current position to its end, so a
                        // stream left partway through hashes only the remainder.
                        buffer = MD5.Create().ComputeHash(fileStream);
                        break;

                    case HashType.SHA1:
                        buffer = SHA1.Create().ComputeHash(fileStream);
                        break;

                    case HashType.SHA256:
                        buffer = SHA256.Create().ComputeHash(fileStream);
                        break;

                    case HashType.SHA384:
                        buffer = SHA384.Create().ComputeHash(fileStream);
                        break;

                    case HashType.SHA512:
                        buffer = SHA512.Create().ComputeHash(fileStream);
                        break;

                    // Unrecognized HashType values give "" instead of throwing.
                    default:
                        return "";
                }
                return Conversion.BytesToHexString(buffer);
            }
            catch
            {
                throw;
            }
        }

        private static string HashString(byte[] source, HashType hashType)
        {
            try
            {
                // A null array throws NullReferenceException here; an empty one returns "".
                if (source.Length == 0)
                {
                    return "";
                }
                byte[] buffer = null;
                switch (hashType)
                {
                    case HashType.MD5:
                        buffer = MD5.Create().ComputeHash(source);
                        break;

                    case HashType.SHA1:
                        buffer = SHA1.Create().ComputeHash(source);
                        break;

                    case HashType.SHA256:
                        buffer = SHA256.Create().ComputeHash(source);
                        break;

                    case HashType.SHA384:
                        buffer = SHA384.Create().ComputeHash(source);
                        break;

                    case HashType.SHA512:
                        buffer = SHA512.Create().ComputeHash(source);
                        break;

                    default:
                        return "";
                }
                return Conversion.BytesToHexString(buffer);
            }
            catch
            {
                throw;
            }
        }

        private static byte[] EncodedBytes(string source, EncodingType encodingType)
        {
            switch (encodingType)
            {
                case EncodingType.ASCII:
                    return Encoding.ASCII.GetBytes(source);

                case EncodingType.UTF7:
                    return Encoding.UTF7.GetBytes(source);

                case EncodingType.UTF16:
                    // UTF16 means little-endian UTF-16; BigEndianUnicode has the same characters
                    // with each byte pair swapped, so the digests differ.
                    return Encoding.Unicode.GetBytes(source);

                case EncodingType.UTF32:
                    return Encoding.UTF32.GetBytes(source);

                case EncodingType.BigEndianUnicode:
                    return Encoding.BigEndianUnicode.GetBytes(source);

                // The default branch covers UTF8 and any other EncodingType value.
                default:
                    return Encoding.UTF8.GetBytes(source);
            }
        }
    }
}
