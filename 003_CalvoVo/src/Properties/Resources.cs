using System.Drawing;

namespace CalvoVo.Properties
{
    /// <summary>
    /// The add-in's images. The original art is not part of the project, so each one is a blank
    /// (transparent) placeholder of the size it is shown at. Like a resource manager, every read
    /// gives a new image.
    /// </summary>
    internal class Resources
    {
        #region Images

        /// <summary>
        /// Logo at the top right of the device activation dialog.
        /// </summary>
        internal static Bitmap ezBriefslogofinal => Placeholder(168, 164);

        /// <summary>
        /// Background picture behind the heading of the device activation dialog.
        /// </summary>
        internal static Bitmap ActivationFormBackground_Red => Placeholder(645, 414);

        /// <summary>
        /// Arrow of the citation resolver's Next button.
        /// </summary>
        internal static Bitmap NextDocumentArrow => Placeholder(16, 16);

        /// <summary>
        /// Arrow of the citation resolver's Previous button.
        /// </summary>
        internal static Bitmap PreviousDocumentArrow => Placeholder(16, 16);

        #endregion

        #region Private Methods

        private static Bitmap Placeholder(int width, int height) => new Bitmap(width, height);

        #endregion
    }
}
