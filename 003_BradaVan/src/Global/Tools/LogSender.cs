/*
 * Sends raw log bytes over one lazily opened TCP connection to a fixed address and port. A failed
 * send records its time, and data passed in during the next five seconds is dropped rather than
 * queued. A client found disconnected is disposed and a new one is opened on that call.
 */
using System;
using System.Net.Sockets;

namespace BradaVan.Global.Tools;

internal class LogSender : IDisposable
{
    private readonly string _tcpServerIp;
    private readonly int _tcpServerPort;
    private TcpClient _client;
    private DateTime _lastFailure = DateTime.MinValue;
    public LogSender(string tcpServerIp, int tcpServerPort)
    {
        _tcpServerIp = tcpServerIp;
        _tcpServerPort = tcpServerPort;
    }

    public void Send(byte[] data)
    {
        if (DateTime.UtcNow - _lastFailure < TimeSpan.FromSeconds(5))
        {
            return;
        }

        try
        {
            if (_client != null && !_client.Connected)
            {
                _client.Dispose();
                _client = null;
            }
            if (_client == null)
            {
                _client = new TcpClient(_tcpServerIp, _tcpServerPort) {SendTimeout = 5000};
            }
            _client.GetStream().Write(data, 0, data.Length);
        }
        catch
        {
            _lastFailure = DateTime.UtcNow;
        }
    }

    public void Dispose()
    {
        _client?.Dispose();
        _client = null;
    }
}
