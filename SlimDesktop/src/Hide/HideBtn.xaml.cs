/*
 * User control whose IconButton_Click handler forwards each click to its Click event for whatever
 * host subscribes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.Hide
{
    /// <summary>
    /// Interaction logic for HideBtn.xaml
    /// </summary>
    public partial class HideBtn : UserControl
    {

        /// <summary>
        /// The string argument is always empty; subscribers can ignore it.
        /// </summary>
        public event Action<string> Click;
        public HideBtn()
        {
            InitializeComponent();
        }

        void IconButton_Click(object sender, RoutedEventArgs e)
        {
            if (Click!= null)
            {
                Click("");
            }
        }
    }
}
