/*
 * Declares no members of its own; it extends IView only to give this view a distinct type.
 */
using System.Waf.Applications;

namespace SlimDesktop.View
{
    public interface IConvertorView : IView
    {
    }
}
