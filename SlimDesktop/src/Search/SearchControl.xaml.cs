/*
 * Code-behind for a web search box. Clicking the image or pressing Enter builds a URL from the
 * view model's Url prefix plus the escaped text and starts it as a process. It then clears the box
 * and moves focus to the nearest focusable ancestor.
 */
using SlimDesktop.Controls.Utils;
using SlimDesktop.View;
using SlimDesktop.ViewModel;
using System;
using System.Diagnostics;
using System.Waf.Applications;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SlimDesktop.Controls.Search
{
    /// <summary>
    /// Interaction logic for SearchControl.xaml
    /// </summary>
    public partial class SearchControl : UserControl, IWebSearchView
    {
        public SearchControl()
        {
            this.DataContext = new WebSearchViewModel(this);
            InitializeComponent();
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OpenSearchUrl();
        }

        private void OpenSearchUrl()
        {
            // Nothing is launched or cleared when the box is empty.
            if (string.IsNullOrEmpty(textArea.Text))
                return;

            // The escaped text is appended straight after Url with no separator; for example, "a
            // b" becomes "a%20b".
            string url = ((WebSearchViewModel)this.DataContext).Url + Uri.EscapeDataString(textArea.Text);
            System.Diagnostics.Process.Start(url);
            textArea.Clear();
            // The walk starts at the logical Parent and then follows visual parents, stopping at
            // the first focusable UIElement; if none exists, focus stays where it is.
            for (DependencyObject depObj = textArea.Parent; depObj != null; depObj = VisualTreeHelper.GetParent(depObj))
            {
                UIElement element = depObj as UIElement;
                if (element != null && element.Focusable)
                {
                    element.Focus();
                    return;
                }
            }
        }

        private void TextBoxWatermarked_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                OpenSearchUrl();
            }
        }
    }
}
