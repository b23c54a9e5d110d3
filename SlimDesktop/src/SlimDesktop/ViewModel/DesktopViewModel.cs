using SlimDesktop.View;
using System.Waf.Applications;

namespace SlimDesktop.ViewModel
{
    public class DesktopViewModel : ViewModel<IDesktopView>
    {
        private string productName;

        public DesktopViewModel(IDesktopView view) : base(view)
        {
        }

        /// <summary>
        /// Bound by the About label; set after InitializeComponent, so it raises its change.
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set
            {
                productName = value;
                RaisePropertyChanged("ProductName");
            }
        }
    }
}
