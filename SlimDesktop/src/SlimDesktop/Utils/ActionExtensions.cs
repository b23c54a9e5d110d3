using System;
using System.Threading.Tasks;

namespace SlimDesktop.Utils
{
    public static class ActionExtensions
    {
        /// <summary>
        /// Runs the action once after the delay on a pool thread, not the UI thread, so callers
        /// marshal back through the Dispatcher.
        /// </summary>
        public static void RunAfter(this Action action, TimeSpan delay)
        {
            Task.Delay(delay).ContinueWith(task => action(), TaskScheduler.Default);
        }
    }
}
