/*
 * Creates TCP media transceivers on demand through the registration base class, keyed by a media
 * address URI string.
 */
using System;
using BradaVan.Global.Net;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Network;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints.Tcp
{
    internal class TcpTransceiverManager : RegistrationManager<string, ITransceiver>, ITransceiverManager
    {
        private readonly ISessionProvider _sessionProvider;
        private readonly bool _tlsEnabled;

        internal TcpTransceiverManager(ISessionProvider sessionProvider, bool tlsEnabled)
        {
            _sessionProvider = sessionProvider;
            _tlsEnabled = tlsEnabled;
        }

        protected override ITransceiver CreateObject(string key)
        {
            var uri = new Uri(key);
            // Only the host and port of the key are used. 3000 is passed as the reconnect time in
            // milliseconds, and the transceiver is started before it is returned.
            var newOne = new TcpTransceiver(uri.Host, uri.Port, 3000, new ByteArraySerializer(), _sessionProvider, _tlsEnabled);
            newOne.Start();
            return newOne;
        }

        /// <summary>
        /// The explicit interface members forward to the base class's register and deregister
        /// methods.
        /// </summary>
        ITransceiver ITransceiverManager.Register(string key, Guid handle)
        {
            return Register(key, handle);
        }

        void ITransceiverManager.Deregister(Guid handle)
        {
            Deregister(handle);
        }
    }
}
