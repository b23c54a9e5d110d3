// Stand-in for System.Waf.Applications, which NuGet does not serve here: only the view and
// view-model members that SlimDesktop uses.
using System.ComponentModel;

namespace System.Waf.Applications
{
    public interface IView
    {
    }

    public abstract class ViewModel<TView> : INotifyPropertyChanged where TView : IView
    {
        protected ViewModel(TView view)
        {
            ViewCore = view;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected TView ViewCore { get; private set; }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
