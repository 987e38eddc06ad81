using System.Threading;

namespace BradaVan.Global.ExtensionClasses
{
    public static class CounterExtensions
    {
        /// <summary>
        /// Atomically adds one to the caller's field.
        /// </summary>
        public static long Increment(ref this long counter)
        {
            return Interlocked.Increment(ref counter);
        }
    }
}
