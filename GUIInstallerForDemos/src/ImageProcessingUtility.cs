/*
 * Scales an image to fit inside a maximum box while keeping its aspect ratio, and returns a
 * separate bitmap.
 */
using System;
using System.Drawing;


namespace GUIInstallerForDemos
{
    internal class ImageProcessingUtility
    {
        public static Bitmap ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            // The smaller ratio makes both sides fit: 400x200 into 100x100 gives 0.25, so 100x50.
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            using (var newImage = new Bitmap(newWidth, newHeight))
            {
                using (var graphics = Graphics.FromImage(newImage)) graphics.DrawImage(image, 0, 0, newWidth, newHeight);
                // The copy stays valid after newImage is disposed.
                return new Bitmap(newImage);
            }
        }
    }
}
