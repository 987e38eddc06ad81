/*
 * Supplies UDP transceivers to media endpoints through the registration base class, building each
 * one from its key parsed as a URI.
 */
using System;
using BradaVan.Global.Net;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints.Udp
{
    internal class UdpTransceiverManager : RegistrationManager<string, ITransceiver>, ITransceiverManager
    {
        private readonly ISessionProvider _sessionProvider;

        internal UdpTransceiverManager(ISessionProvider sessionProvider)
        {
            _sessionProvider = sessionProvider;
        }

        protected override ITransceiver CreateObject(string key)
        {
            return new UdpTransceiver(new Uri(key));
        }

        /// <summary>
        /// Forwards to the base class, giving endpoints the same register and deregister calls as
        /// for TCP.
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
