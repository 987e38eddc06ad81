/*
 * Accepts loopback TCP clients on a background task and runs each on its own Connection task,
 * which passes every decoded request to the shared server's Handle. Handle finds the object from
 * Guid.Empty (the root) or from _knownObjects, which GetNode fills with each object it describes
 * and that object's children. A client therefore reaches deeper objects only by first fetching
 * their parents' nodes. Start must run before Port is read or clients connect. Dispose cancels the
 * token that the accept loop and every connection's reads share.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Prot;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Ssi.Network.Server
{
    /// <summary>
    /// Self-inspection server for debugging: a TCP listener on the loopback address whose clients
    /// browse the object tree below the root object and invoke the actions of its nodes. Frames are
    /// a 4-byte big-endian length and an <see cref="SsiPdu"/>; a zero length is a keep-alive and is
    /// answered with one.
    /// </summary>
    public class SsiServer : IDisposable
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private readonly int _port;
        private readonly ISsiObject _root;
        // Every object served so far, so a client can ask for any child it was shown.
        private readonly ConcurrentDictionary<Guid, ISsiObject> _knownObjects = new ConcurrentDictionary<Guid, ISsiObject>();
        private TcpListener _listener;
        private CancellationTokenSource _cts;

        public SsiServer(int port, ISsiObject root)
        {
            _port = port;
            _root = root;
        }

        /// <summary>
        /// The port listened on; differs from the one given when that was 0.
        /// </summary>
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            LS.Starting();
            _cts = new CancellationTokenSource();
            // Binding to IPAddress.Loopback means only clients on this machine can connect.
            _listener = new TcpListener(IPAddress.Loopback, _port);
            _listener.Start();
            Task.Run(() => AcceptClients(_cts.Token));
        }

        public void Dispose()
        {
            LS.Disposing();
            // Cancelling first means the exception the stopped listener raises in AcceptClients is
            // seen as a cancellation and not logged.
            _cts?.Cancel();
            _listener?.Stop();
        }

        private async Task AcceptClients(CancellationToken ct)
        {
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    var client = await _listener.AcceptTcpClientAsync(ct);
                    // Each client gets its own task and the shared token, so a slow client never
                    // holds up accepting the next one.
                    _ = Task.Run(() => new Connection(this, client).Run(ct));
                }
                catch (Exception e)
                {
                    if (!ct.IsCancellationRequested)
                        LS.WriteException(e);
                    // Any failure, not just cancellation, ends the accept loop; connections
                    // already running carry on.
                    return;
                }
            }
        }

        /// <summary>
        /// Answers GetNodes and InvokeAction with the node of the object asked for; anything else
        /// gets no answer.
        /// </summary>
        internal SsiPdu Handle(SsiPdu request)
        {
            // Guid.Empty always means the root; any other id resolves only if GetNode has already
            // registered it, so an id never served to any client yields null.
            var obj = request.ObjectId == Guid.Empty ? _root : (_knownObjects.TryGetValue(request.ObjectId, out var known) ? known : null);
            if (obj == null)
            {
                LS.WriteWarning($"Unknown object {request.ObjectId}");
                return null;
            }
            switch (request.Opcode)
            {
                case SsiOpcode.GetNodes:
                    return new SsiPdu { Opcode = SsiOpcode.Nodes, ObjectId = obj.SsiObjectId, Node = GetNode(obj) };
                case SsiOpcode.InvokeAction:
                    // Three leading '!' characters are stripped before matching, so '!!!Reset' and
                    // 'Reset' select the same action by DisplayName.
                    var name = request.ActionName?.StartsWith("!!!") == true ? request.ActionName.Substring(3) : request.ActionName;
                    var action = GetNode(obj).Actions?.FirstOrDefault(a => a.DisplayName == name);
                    if (action == null)
                    {
                        LS.WriteWarning($"Unknown action '{request.ActionName}' on {obj.DisplayName}");
                        return null;
                    }
                    LS.WriteNormal($"Invoking '{name}' on {obj.DisplayName}");
                    action.Action?.Invoke();
                    // The reply is a node built after the action ran, so the client sees the state
                    // the action left.
                    return new SsiPdu { Opcode = SsiOpcode.Nodes, ObjectId = obj.SsiObjectId, Node = GetNode(obj) };
                default:
                    return null;
            }
        }

        private ISsiNode GetNode(ISsiObject obj)
        {
            // Registering here and for each child below is what makes later requests for those ids
            // resolve; the map is shared by all connections, hence the concurrent dictionary.
            _knownObjects[obj.SsiObjectId] = obj;
            var node = new SsiNode(obj);
            obj.FillSsiNode(node);
            foreach (var child in node.ChildObjects ?? Enumerable.Empty<ISsiObject>())
            {
                if (child != null)
                    _knownObjects[child.SsiObjectId] = child;
            }
            return node;
        }

        /// <summary>
        /// One client: reads frames, answers keep-alives and requests through its Send.
        /// </summary>
        private class Connection : ISsiManagerCommandSink
        {
            private readonly SsiServer _server;
            private readonly TcpClient _client;
            private readonly UIntBESizeBodyFramer _framer = new UIntBESizeBodyFramer();
            private readonly SsiPduSerializer _serializer = new SsiPduSerializer();

            public Connection(SsiServer server, TcpClient client)
            {
                _server = server;
                _client = client;
            }

            public void Send(SsiPdu command) => Write(_framer.Frame(_serializer.Serialize(command)));

            private void Write(byte[] frame)
            {
                // The keep-alive reply and Send both go through this lock, so two frames never
                // interleave on the stream.
                lock (_framer)
                    _client.GetStream().Write(frame, 0, frame.Length);
            }

            public async Task Run(CancellationToken ct)
            {
                using (_client)
                {
                    // One read may hold part of a frame or several frames; the framer keeps the
                    // incomplete rest until the next read.
                    var buffer = new byte[65536];
                    try
                    {
                        int read;
                        // A return of 0 means the peer closed the connection, which ends the loop
                        // and disposes the client.
                        while ((read = await _client.GetStream().ReadAsync(buffer, 0, buffer.Length, ct)) > 0)
                        {
                            foreach (var frame in _framer.ProcessData(buffer, 0, read))
                            {
                                if (frame.Length == 0)
                                {
                                    // Four zero bytes are a size field of 0, the keep-alive
                                    // answer.
                                    Write(new byte[4]);
                                    continue;
                                }
                                // A malformed frame makes Deserialize throw, which ends this
                                // connection through the catch below.
                                var answer = _server.Handle(_serializer.Deserialize(frame));
                                if (answer != null)
                                    Send(answer);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (!ct.IsCancellationRequested)
                            LS.WriteException(e);
                    }
                }
            }
        }
    }
}
