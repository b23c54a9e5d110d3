/*
 * User control that, unlike the others, raises no event: each click opens the screenshot window
 * directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.ScreenShot
{
    /// <summary>
    /// Interaction logic for ScreenCaptureBtn.xaml
    /// </summary>
    public partial class ScreenCaptureBtn : UserControl
    {
        public ScreenCaptureBtn()
        {
            InitializeComponent();
        }

        void IconButton_Click(object sender, RoutedEventArgs e)
        {

            // A fresh ScreenShot is created on every click, so nothing carries over from an
            // earlier capture.
            ScreenShotApp.ScreenShot screenShot = new ScreenShotApp.ScreenShot();

            screenShot.ShowDialog();

        }
    }
}
