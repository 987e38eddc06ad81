/*
 * Transport client contract: start, stop and reset, with connection events, state flags and a
 * settable server IP and port.
 */
using System;

namespace BradaVan.Radius.Client.Common.Network
{
    public interface ITransportLayerClient
    {
        event EventHandler Connected;
        event EventHandler NotConnected;
        void Start();
        void Stop();
        void Reset();
        bool IsStarted { get; }
        bool IsConnected { get; }
        string ServerIp { get; set; }
        int ServerPort { get; set; }
    }
}
