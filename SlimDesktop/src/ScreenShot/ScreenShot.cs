/*
 * Captures the primary screen once, in the constructor, and encodes it as PNG bytes. Those same
 * bytes feed the WPF image shown in the window and are written unchanged to the file picked in the
 * save dialog. Nothing is captured again later, so saving always writes the screen as it was when
 * the window was created.
 */
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ScreenShotApp
{
    /// <summary>
    /// Captures the primary screen when opened, shows it, and saves it as a PNG file where the
    /// user chooses.
    /// </summary>
    public class ScreenShot : Window
    {
        /// <summary>
        /// The encoded capture, shared by the display and by Save_Click.
        /// </summary>
        private readonly byte[] png;

        public ScreenShot()
        {
            Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            using (var bitmap = new Bitmap(bounds.Width, bounds.Height))
            using (var stream = new MemoryStream())
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Copying from the screen's own location still captures the right area when
                    // the primary screen does not start at 0,0; the pixels are drawn at the
                    // bitmap's origin.
                    graphics.CopyFromScreen(bounds.Location, System.Drawing.Point.Empty, bounds.Size);
                }
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }

            var capture = new BitmapImage();
            capture.BeginInit();
            // A new MemoryStream over the byte array is needed because the stream used for
            // encoding is disposed at the end of the using block above.
            capture.StreamSource = new MemoryStream(png);
            capture.EndInit();

            var save = new Button { Content = "Save as PNG..." };
            save.Click += Save_Click;
            var panel = new DockPanel();
            DockPanel.SetDock(save, Dock.Top);
            panel.Children.Add(save);
            panel.Children.Add(new System.Windows.Controls.Image { Source = capture });

            Title = "Screen shot";
            Width = 800;
            Height = 500;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = panel;
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "PNG image (*.png)|*.png", DefaultExt = ".png", FileName = "screenshot.png" };
            // ShowDialog returns a nullable bool, and only true means the user confirmed, so
            // cancelling writes nothing.
            if (dialog.ShowDialog(this) == true)
            {
                File.WriteAllBytes(dialog.FileName, png);
            }
        }
    }
}
