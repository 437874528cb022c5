namespace WellaRio.Internet
{
    /// <summary>
    /// This enumeration defines the supported Post types.
    /// </summary>
    public enum PostType
    {
        /// <summary>
        /// Explicit numbers keep stored values stable even if the members are reordered.
        /// </summary>
        Get = 0,
        Post = 1,
    }
}
