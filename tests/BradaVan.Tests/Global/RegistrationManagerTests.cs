/*
 * Checks that RegistrationManager creates one shared object when two handles register the same new
 * key at once. The test subclass counts CreateObject calls and sleeps in them to make the race
 * window wide. Two tasks meet at a barrier and then call Register with different handle Guids.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class RegistrationManagerTests
    {
        private class Shared : IDisposable
        {
            public void Dispose() { }
        }

        private class Manager : RegistrationManager<string, Shared>
        {
            /// <summary>
            /// The count is updated with Interlocked because CreateObject could run on both threads
            /// at the same time.
            /// </summary>
            public int Created;

            protected override Shared CreateObject(string key)
            {
                Interlocked.Increment(ref Created);
                // as slow as a transceiver that connects when it is made
                Thread.Sleep(200);
                return new Shared();
            }
        }

        [Fact]
        public async Task TwoHandlesRegisteringANewKeyAtOnceShareOneObject()
        {
            var manager = new Manager();
            // The barrier releases both tasks together, so both Register calls fall inside the 200
            // ms creation window.
            var start = new Barrier(2);
            var first = Task.Run(() => { start.SignalAndWait(); return manager.Register("net", Guid.NewGuid()); });
            var second = Task.Run(() => { start.SignalAndWait(); return manager.Register("net", Guid.NewGuid()); });

            // Both handles get the same instance and only one object is created, so the second
            // Register used the first one's object instead of making its own.
            Assert.Same(await first, await second);
            Assert.Equal(1, manager.Created);
        }
    }
}
