/*
 * TCP client for PDUs of type TPdu, with start, stop and reset, connection events, state flags, a
 * settable server IP and sending.
 */
using System;

namespace BradaVan.Radius.Client.Common.Network
{
    public interface IRadiusTcpClient<TPdu>
    {
        bool IsConnected { get; }
        bool IsStarted { get; }
        string ServerIp { get; set; }
        event EventHandler Connected;
        event EventHandler NotConnected;
        void Dispose();
        void Reset();
        void SendPdu(TPdu pdu);
        void Start();
        void Stop();
    }
}
