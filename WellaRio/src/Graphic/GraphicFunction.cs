/*
 * Small GDI+ helpers that render centered text into a new bitmap, fit image dimensions inside a
 * bounding box while keeping the aspect ratio, and measure a string's drawn size; the methods
 * share no state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WellaRio.Graphic
{
    public class GraphicFunction
    {
        /// <summary>
        /// Returns a bitmap the caller owns and must dispose; any failure, such as a zero width
        /// that Bitmap rejects, yields null.
        /// </summary>
        public static Bitmap TextToBitmap(int width, int height, string text, Color textColor, Brush rectangleColor, Font font)
        {
            try
            {
                Bitmap image = new Bitmap(width, height);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    using (StringFormat stringFormat = new StringFormat())
                    {
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        graphics.FillRectangle(Brushes.Transparent, new Rectangle(0, 0, image.Width, image.Height));
                        // The text is then drawn over this fill, centered both ways in the full
                        // rectangle.
                        graphics.FillRectangle(rectangleColor, 0, 0, width, height);
                        using (SolidBrush textBrush = new SolidBrush(textColor))
                        {
                            graphics.DrawString(text, font, textBrush, new RectangleF(0, 0, width, height), stringFormat);
                        }
                        return image;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Never enlarges: an image already inside the box keeps its size. Otherwise width is
        /// fitted first; with a box of 800x600, 1600x1000 becomes 800x500, while 1000x1500 would
        /// become 800x1200, too tall, so height is fitted instead, giving 400x600.
        /// </summary>
        public static Size ResizeImage(int maxWidth, int maxHeight, int imageWidth, int imageHeight)
        {
            double ratio = 0;
            if ((imageHeight <= maxHeight) && (imageWidth <= maxWidth))
            {
                return new Size(imageWidth, imageHeight);
            }

            ratio = (double)maxWidth / imageWidth;
            if (imageHeight * ratio <= maxHeight)
            {
                imageHeight = (int)(imageHeight * ratio);
                return new Size(maxWidth, imageHeight);
            }
            else
            {
                ratio = (double)maxHeight / imageHeight;
                imageWidth = (int)(imageWidth * ratio);
                return new Size(imageWidth, maxHeight);
            }
        }

        /// <summary>
        /// The 1x1 bitmap exists only to supply a Graphics for measuring; nothing is drawn.
        /// </summary>
        public static SizeF PixelSizeOfString(Font font, string text)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                return graphics.MeasureString(text, font);
            }
        }
    }
}
