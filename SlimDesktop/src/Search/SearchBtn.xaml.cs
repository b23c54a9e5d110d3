using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.Search
{
    /// <summary>
    /// Interaction logic for SearchBtn.xaml
    /// </summary>
    public partial class SearchBtn : UserControl
    {

        /// <summary>
        /// Raised by IconButton_Click with an empty string on each click.
        /// </summary>
        public event Action<string> Click;
        /// <summary>
        /// User control that lets its host react to clicks through this Click event rather than
        /// handling them itself.
        /// </summary>
        public SearchBtn()
        {
            InitializeComponent();
        }


        void IconButton_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                Click("");
            }
        }

    }
}
