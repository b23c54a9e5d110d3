/*
 * User control whose only logic forwards clicks from IconButton_Click to its Click event for the
 * host to act on.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.InternetBtns
{
    /// <summary>
    /// Interaction logic for YoutubeBtn.xaml
    /// </summary>
    public partial class YoutubeBtn : UserControl
    {
        public event Action<string> Click;

        public YoutubeBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribers always get an empty string; with no subscribers nothing happens.
        /// </summary>
        void IconButton_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                Click("");
            }
        }
    }
}
