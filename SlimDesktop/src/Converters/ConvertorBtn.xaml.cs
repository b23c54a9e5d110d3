/*
 * User control that re-raises clicks handled by IconButton_Click as its own Click event, so hosts
 * subscribe to this control instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SlimDesktop.Controls.Converters
{
    /// <summary>
    /// Interaction logic for ConvertorBtn.xaml
    /// </summary>
    public partial class ConvertorBtn : UserControl
    {

        /// <summary>
        /// This control always passes an empty string to subscribers.
        /// </summary>
        public event Action<string> Click;

        public ConvertorBtn()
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
