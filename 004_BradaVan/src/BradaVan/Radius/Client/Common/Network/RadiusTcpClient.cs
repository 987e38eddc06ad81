/*
 * Base class for RADIUS TCP clients that carry PDUs of type TPdu. It builds on GenericTcpClient,
 * fixes the framer to a new UIntBESizeBodyFramer, sets TlsCnPrefix to "radius", and leaves the
 * serializer and the TLS switch to subclasses. Everything else is explicit interface plumbing:
 * each ITransportLayerClient and IRadiusTcpClient<TPdu> member forwards to the matching inherited
 * member. Code holding either interface therefore drives the same connection, start state and
 * events as code holding the class itself.
 */
using BradaVan.Global.Prot;
using BradaVan.Global.TCPIP.New.Generic;
using BradaVan.Global.TCPIP.New;
using System;
using System.Net.Security;
using System.Net.Sockets;
using BradaVan.Global.Crypto;
using BradaVan.Global.Tools;
using System.Security.Cryptography.X509Certificates;

namespace BradaVan.Radius.Client.Common.Network
{
    public abstract class RadiusTcpClient<TPdu> : GenericTcpClient<TPdu>, ITransportLayerClient, IRadiusTcpClient<TPdu>
    {
        private readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Subclasses choose only the serializer and whether TLS is on, and each instance gets its
        /// own framer object.
        /// </summary>
        protected RadiusTcpClient(string serverIp, int serverPort, long reconnectTimeMs, IGenericSerializer<TPdu> serializer, bool tlsEnabled) :
            base(serverIp, serverPort, reconnectTimeMs, serializer, new UIntBESizeBodyFramer(), tlsEnabled)
        {
            // Assigned after the base constructor has returned, so anything the base constructor
            // does still sees the earlier value rather than "radius".
            TlsCnPrefix = "radius";
        }

        /// <summary>
        /// Inside an explicit interface member, this.Connected cannot bind to the interface event
        /// itself, so it reaches the inherited public event and does not recurse. The same holds
        /// for every forwarder below.
        /// </summary>
        event EventHandler ITransportLayerClient.Connected
        {
            add
            {
                this.Connected += value;
            }
            remove
            {
                this.Connected -= value;
            }
        }

        event EventHandler ITransportLayerClient.NotConnected
        {
            add
            {
                this.NotConnected += value;
            }
            remove
            {
                this.NotConnected -= value;
            }
        }

        void ITransportLayerClient.Start()
        {
            this.Start();
        }

        void ITransportLayerClient.Stop()
        {
            this.Stop();
        }

        void ITransportLayerClient.Reset()
        {
            this.Reset();
        }

        bool ITransportLayerClient.IsStarted
        {
            get
            {
                return this.IsStarted;
            }
        }

        bool ITransportLayerClient.IsConnected
        {
            get
            {
                return this.IsConnected;
            }
        }

        /// <summary>
        /// Setting ServerIp through the interface changes the same inherited property that the base
        /// client reads.
        /// </summary>
        string ITransportLayerClient.ServerIp
        {
            get
            {
                return this.ServerIp;
            }
            set
            {
                this.ServerIp = value;
            }
        }

        int ITransportLayerClient.ServerPort
        {
            get
            {
                return this.ServerPort;
            }
            set
            {
                this.ServerPort = value;
            }
        }

        /// <summary>
        /// The second interface repeats the same forwarding, so a handler subscribed through one
        /// interface and unsubscribed through the other is removed from the same event.
        /// </summary>
        bool IRadiusTcpClient<TPdu>.IsConnected
        {
            get
            {
                return this.IsConnected;
            }
        }
        bool IRadiusTcpClient<TPdu>.IsStarted
        {
            get
            {
                return this.IsStarted;
            }
        }
        string IRadiusTcpClient<TPdu>.ServerIp
        {
            get
            {
                return this.ServerIp;
            }
            set
            {
                this.ServerIp = value;
            }
        }
        event EventHandler IRadiusTcpClient<TPdu>.Connected
        {
            add
            {
                this.Connected += value;
            }
            remove
            {
                this.Connected -= value;
            }
        }
        event EventHandler IRadiusTcpClient<TPdu>.NotConnected
        {
            add
            {
                this.NotConnected += value;
            }
            remove
            {
                this.NotConnected -= value;
            }
        }
        void IRadiusTcpClient<TPdu>.Reset()
        {
            this.Reset();
        }
        void IRadiusTcpClient<TPdu>.Start()
        {
            this.Start();
        }
        void IRadiusTcpClient<TPdu>.Stop()
        {
            this.Stop();
        }
    }
}
