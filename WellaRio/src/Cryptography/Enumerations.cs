namespace WellaRio.Cryptography
{
    /// <summary>
    /// This enumeration contains the supported encoding types.
    /// </summary>
    public enum EncodingType
    {
        /// <summary>
        /// Members are numbered implicitly from 0; inserting or reordering changes any stored
        /// numeric value.
        /// </summary>
        ASCII, 
        UTF7,  
        UTF8,  
        UTF16, 
        UTF32, 
        BigEndianUnicode
    }

    /// <summary>
    /// This enumeration contains the supported hash types.
    /// </summary>
    public enum HashType
    {
        /// <summary>
        /// None is 0, the value of an uninitialized HashType.
        /// </summary>
        None,
        MD5,
        SHA1,
        SHA256,
        SHA384,
        SHA512
    }
}
