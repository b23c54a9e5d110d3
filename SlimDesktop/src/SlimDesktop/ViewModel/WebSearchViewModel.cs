using SlimDesktop.Utils;
using SlimDesktop.View;
using System.Waf.Applications;

namespace SlimDesktop.ViewModel
{
    public class WebSearchViewModel : ViewModel<IWebSearchView>
    {
        public WebSearchViewModel(IWebSearchView view) : base(view)
        {
        }

        /// <summary>
        /// The address that the escaped query is appended to.
        /// </summary>
        public string Url
        {
            get { return ParametersManager.GetParameter("SearchUrl", "https://www.google.com/search?q="); }
        }
    }
}
