using System.Drawing;

namespace CalvoVo.Properties
{
    /// <summary>
    /// The add-in's images. The original art is not part of the project, so each one is a plain
    /// placeholder, a flat grey square of the size it is shown at, so a control that shows nothing
    /// but its image stays visible. Like a resource manager, every read gives a new image.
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

        private static Bitmap Placeholder(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap)) graphics.Clear(Color.DarkGray);
            return bitmap;
        }

        #endregion
    }
}
