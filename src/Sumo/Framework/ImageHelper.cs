using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sumo.Framework
{
    public static class ImageHelper
    {
        /// <summary>
        /// Draws the image on a new bitmap of the given size. With preserveAspectRatio the image is
        /// scaled to fit and centred. The source is left for the caller to dispose.
        /// </summary>
        public static Bitmap ResizeImage(Image image, Size size, bool preserveAspectRatio, InterpolationMode interpolationMode)
        {
            var target = new Rectangle(Point.Empty, size);
            if (preserveAspectRatio)
            {
                var scale = System.Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
                var width = (int)(image.Width * scale);
                var height = (int)(image.Height * scale);
                target = new Rectangle((size.Width - width) / 2, (size.Height - height) / 2, width, height);
            }

            var bitmap = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = interpolationMode;
                graphics.DrawImage(image, target);
            }
            return bitmap;
        }
    }
}
