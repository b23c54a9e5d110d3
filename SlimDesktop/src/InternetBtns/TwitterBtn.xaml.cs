/*
 * User control that turns each click handled by IconButton_Click into a Click event raised to its
 * subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.InternetBtns
{
    /// <summary>
    /// Interaction logic for TwitterBtn.xaml
    /// </summary>
    public partial class TwitterBtn : UserControl
    {
        public event Action<string> Click;

        public TwitterBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises Click with an empty string; when Click is null the click is simply dropped.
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
