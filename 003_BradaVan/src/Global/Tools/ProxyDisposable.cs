using System;

namespace BradaVan.Global.Tools
{
    /// <summary>
    /// Runs the given action once, on the first Dispose.
    /// </summary>
    public class ProxyDisposable : IDisposable
    {
        public static readonly IDisposable NoAction = new ProxyDisposable(null);

        private Action _onDispose;

        public ProxyDisposable(Action onDispose)
        {
            _onDispose = onDispose;
        }

        public void Dispose()
        {
            System.Threading.Interlocked.Exchange(ref _onDispose, null)?.Invoke();
        }
    }
}
