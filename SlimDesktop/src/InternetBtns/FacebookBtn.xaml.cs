/*
 * User control that passes clicks received by IconButton_Click on to its Click event, letting the
 * host decide what a click does.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.InternetBtns
{
    /// <summary>
    /// Interaction logic for FacebookBtn.xaml
    /// </summary>
    public partial class FacebookBtn : UserControl
    {
        public event Action<string> Click;
        public FacebookBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises Click with an empty string, and does nothing when no handler is attached.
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
