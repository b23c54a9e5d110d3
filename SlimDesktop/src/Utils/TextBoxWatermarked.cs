/*
 * Shows a grey "Search the web" hint as the TextBox background whenever the text is empty, and
 * removes it as soon as the text is not empty.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace SlimDesktop.Controls.Utils
{
    /// <summary>
    /// A TextBox that shows a grey hint while it is empty.
    /// </summary>
    public class TextBoxWatermarked : TextBox
    {
        /// <summary>
        /// Stretch None with left alignment keeps the hint at its natural size at the left edge
        /// instead of stretching it over the whole box.
        /// </summary>
        private readonly Brush hint = new VisualBrush(new TextBlock { Text = "Search the web", Foreground = Brushes.Gray })
        {
            Stretch = Stretch.None,
            AlignmentX = AlignmentX.Left
        };

        public TextBoxWatermarked()
        {
            Background = hint;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (Text.Length == 0)
            {
                Background = hint;
            }
            else
            {
                // ClearValue removes the local value rather than setting a new brush, so the
                // background from the style or theme applies again.
                ClearValue(BackgroundProperty);
            }
        }
    }
}
