using BradaVan.Global.Tools;
using System;
using System.Windows;
using System.Windows.Threading;

namespace BradaVan.Common.Visual.ExtensionClasses
{
    public static class ApplicationExtensions
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Runs the action synchronously on the dispatcher thread. A null application or dispatcher
        /// silently skips it. Other exceptions are logged and not rethrown, so the caller cannot
        /// see a failure.
        /// </summary>
        public static void SynchronizeToGuiThread(this System.Windows.Application application, Action action)
        {
            try
            {
                application?.Dispatcher?.Invoke(action);
            }
            catch (OperationCanceledException)
            {
                // thrown when a different task than the gui task invokes a GUI action, and it causes shutdown confusion.
            }
            catch (Exception ex)
            {
                LS.WriteException(ex);
            }
        }
    }
}
