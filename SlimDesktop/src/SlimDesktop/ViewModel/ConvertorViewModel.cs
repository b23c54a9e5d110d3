using DataConvertor;
using SlimDesktop.View;
using System.Collections.Generic;
using System.Waf.Applications;

namespace SlimDesktop.ViewModel
{
    public class ConvertorViewModel : ViewModel<IConvertorView>
    {
        public ConvertorViewModel(IConvertorView view) : base(view)
        {
            Convertors = ConvertorManager.Instance.GetTitles();
        }

        /// <summary>
        /// The unit pairs that ConvertorsList shows, each a KeyValuePair of conversion id and title.
        /// </summary>
        public IDictionary<int, string> Convertors { get; private set; }

        public double Convert(int id, double value, bool direction)
        {
            return ConvertorManager.Instance.ConvertValue(id, value, direction);
        }
    }
}
