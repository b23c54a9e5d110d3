/*
 * User control exposing a Click event that IconButton_Click raises on each click, leaving the
 * resulting action to subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.InternetBtns
{
    /// <summary>
    /// Interaction logic for TranslateBtn.xaml
    /// </summary>
    public partial class TranslateBtn : UserControl
    {
        public event Action<string> Click;

        public TranslateBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument is always an empty string, and the event is skipped entirely when it has no
        /// subscribers.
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
