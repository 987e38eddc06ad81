/*
 * Helpers shared by the uplink tests. Start runs StubServer on loopback, and Uplink builds an
 * UplinkController from a default RadiusClientConfig with a user agent and session timeout set.
 * LogOn combines the two and asserts that the start succeeded, and Next waits on an event queue
 * for a matching item.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Radius.Client.Main.Configuration;
using RadiusServer;
using Xunit;

namespace BradaVan.Tests.Client
{
    /// <summary>
    /// The stand-in server on a free local port, and the uplink built from the program's own
    /// config the way App builds it.
    /// </summary>
    internal static class Stub
    {
        public const string Host = "127.0.0.1";
        /// <summary>
        /// User and profile ids in the tests are formed by OR-ing a small number into this value,
        /// which puts that number in the low 32 bits.
        /// </summary>
        public static readonly long Site = 1L << 32;

        public static StubServer Start()
        {
            var server = new StubServer(StubServer.DefaultDataFile, Host);
            server.Start();
            return server;
        }

        public static UplinkController Uplink(int sessionTimeoutS = 10)
        {
            var config = new RadiusClientConfig();
            config.UplinkController.RadiusSession.UserAgentName = "RadiusApp-Win";
            config.UplinkController.RadiusSession.SessionTimeoutS = sessionTimeoutS;
            return new UplinkController(config.UplinkController, new NullConnectingStateSink(), config.TlsEnabled);
        }

        public static async Task<UplinkController> LogOn(StubServer server, string user = "operator", string password = "radius")
        {
            var uplink = Uplink();
            // LastError is passed as the assertion message, so a failed logon shows the uplink's
            // own reason.
            Assert.True(await uplink.Start(user, password, Host, server.Port), uplink.LastError);
            return uplink;
        }

        /// <summary>
        /// The first item that arrives and matches, within five seconds.
        /// </summary>
        public static Task<T> Next<T>(this BlockingCollection<T> events, Func<T, bool> match) => Task.Run(() =>
        {
            // The deadline is fixed once, so items that don't match use up the same five seconds
            // instead of restarting the wait; such items are taken and discarded.
            var until = DateTime.UtcNow.AddSeconds(5);
            while (events.TryTake(out var item, until - DateTime.UtcNow))
            {
                if (match(item))
                    return item;
            }
            throw new TimeoutException($"No matching {typeof(T).Name}");
        });
    }
}
