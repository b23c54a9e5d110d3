/*
 * Code-behind for a two-way unit converter: pressing Enter in either text box parses its number
 * and asks the view model to convert it, using the integer key of the selected list entry. The
 * result is written into the opposite box, and changing the list selection clears both boxes. The
 * view model gets this control as its view when it is created.
 */
using SlimDesktop.View;
using SlimDesktop.ViewModel;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SlimDesktop.Controls.Converters
{
    /// <summary>
    /// Interaction logic for ConverterControl.xaml
    /// </summary>
    public partial class ConverterControl : UserControl, IConvertorView
    {
        public ConverterControl()
        {
            this.DataContext = new ConvertorViewModel(this);
            InitializeComponent();
        }

        public bool IsCollapsed
        {
            // True only when MainGrid's Width is exactly 0; an unset WPF Width is NaN, which reads
            // as not collapsed.
            get { return (MainGrid.Width == 0); }
        }

        private void TextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                TextBox tb = sender as TextBox;
                double parsedValue;
                // Text that does not parse as a double, such as "abc" or an empty box, is ignored
                // and both boxes stay as they were.
                if(tb!=null && Double.TryParse(tb.Text, out parsedValue))
                {
                    // True means converting from firstCon toward secondCon; a sender with any
                    // other name counts as the reverse direction.
                    bool direction = (tb.Name == "firstCon");
                    double result = ((ConvertorViewModel)this.DataContext).Convert(
                        ((KeyValuePair<int, string>)ConvertorsList.SelectedItem).Key, parsedValue, direction);
                    updateResults(result, direction);
                }
            }
        }

        private void updateResults(double result, bool direction)
        {
            // The result always goes to the box opposite the source: direction false fills
            // firstCon, true fills secondCon.
            if(!direction)
            {
                firstCon.Text = result.ToString();
            }
            else
            {
                secondCon.Text = result.ToString();
            }
        }

        private void ConvertorsList_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ConvertorsList.Background = Brushes.Red;
        }

        private void ConvertorsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing here keeps the previous conversion's numbers from appearing next to the
            // newly chosen converter.
            resetText();
        }

        private void resetText()
        {
            firstCon.Text = "";
            secondCon.Text = "";
        }
    }
}
