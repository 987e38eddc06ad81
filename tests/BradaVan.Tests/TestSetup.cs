using System.Runtime.CompilerServices;
using System.Threading;

namespace BradaVan.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Every TCP client of the program parks a pool thread in its blocking writer, and the tests
        /// run several clients and the stand-in server at once: on a machine with two cores the pool
        /// would otherwise add threads only slowly.
        /// </summary>
        [ModuleInitializer]
        internal static void Init()
        {
            ThreadPool.SetMinThreads(64, 64);
        }
    }
}
