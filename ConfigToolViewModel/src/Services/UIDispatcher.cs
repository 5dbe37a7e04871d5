using System;
using System.Threading;
using System.Windows.Threading;

namespace ConfigToolViewModel.Services
{
    /// <summary>
    /// Runs actions on the thread the view models live on. That thread is the one that first
    /// dispatches, since the view models are built and first log there.
    /// </summary>
    public static class UIDispatcher
    {
        /// <summary>
        /// Null when that thread has no WPF dispatcher, as without a window.
        /// </summary>
        private static readonly Dispatcher dispatcher;

        static UIDispatcher()
        {
            dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
        }

        /// <summary>
        /// Runs the action at once on the UI thread or where there is no dispatcher; otherwise
        /// waits for the UI thread to run it.
        /// </summary>
        public static void Dispatch(Action action)
        {
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(DispatcherPriority.Normal, action);
            }
        }
    }
}
