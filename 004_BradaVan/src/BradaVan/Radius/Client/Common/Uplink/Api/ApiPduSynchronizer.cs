/*
 * Gives a caller request/response calls over the router's one-way PDU delivery. Each instance
 * registers under its own random endpoint ID and sends to a fixed destination with that ID as
 * sender. Replies routed back to that ID reach HandlePdu. There they are matched to the waiting
 * call by request ID, and PDUs without a request ID go to the unsolicited-event handler. Dispose
 * removes the registration, after which replies no longer arrive.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Common.Uplink.Api
{
    public class ApiPduSynchronizer : IDisposable, IApiPduHandler
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private readonly IUnsolicitedApiEventHandler _unsolicitedPduHandler;
        private readonly ApiPduRouter _router;
        private readonly Guid _destination;
        /// <summary>
        /// Generated per instance, so several synchronizers can share one router without receiving
        /// each other's replies.
        /// </summary>
        private readonly Guid _myRouterEndpointId = Guid.NewGuid();

        /// <summary>
        /// Maps each outstanding request ID to the completion source its SendRequestPdu call
        /// awaits. Entries are removed by the reply or by the sender's finally block, whichever
        /// comes first.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, TaskCompletionSource<ApiPdu>> _pendingRequests
            = new ConcurrentDictionary<Guid, TaskCompletionSource<ApiPdu>>();

		public ApiPduSynchronizer(IUnsolicitedApiEventHandler unsolicitedPduHandler, ApiPduRouter router, Guid destination)
		{
            _unsolicitedPduHandler = unsolicitedPduHandler;
			_router = router;
            _destination = destination;

            // Registered in the constructor, before any request is sent, so that replies always
            // find this handler.
            _router.RegisterEndpoint(_myRouterEndpointId, this);
		}


        public void Dispose()
        {
            // Removes every ID under which this instance is registered, not only
            // _myRouterEndpointId.
            _router.DeregisterEndpoint(this);
		}

        public void HandlePdu(IApiPduHandler sender, ApiPdu pdu)
        {
			// A PDU with no request ID is a server-initiated event rather than a reply.
			if (pdu.RequestId.IsEmpty)
			{
                _unsolicitedPduHandler.ProcessUnsolicitedEvent(pdu.InnerPdu.ToByteArray());
                return;
			}

			// The Guid constructor throws if the request ID is not exactly 16 bytes.
			var reqId = new Guid(pdu.RequestId.ToByteArray());
			// TryRemove lets only one reply complete a request. A reply that arrives after the
			// finally block has removed the entry is logged and dropped.
			if (!_pendingRequests.TryRemove(reqId, out var req))
			{
				LS.WriteWarning("Response for timed out request received.");
				return;
			}

			req.SetResult(pdu);
		}

		public async Task<byte[]> SendRequestPdu(byte[] data, int timeOutMs, CancellationToken ct)
		{
			var reqId = Guid.NewGuid();
			var pdu = new ApiPdu
			{
				InnerPdu = Google.Protobuf.ByteString.CopyFrom(data),
				SenderId = Google.Protobuf.ByteString.CopyFrom(_myRouterEndpointId.ToByteArray()),
				RecipientId = Google.Protobuf.ByteString.CopyFrom(_destination.ToByteArray()),
				RequestId = Google.Protobuf.ByteString.CopyFrom(reqId.ToByteArray())
			};

			// The reply is set on the transport's receive loop; the caller's code must not go on
			// running there, or a caller that stops the transport waits for itself.
			var tcs = new TaskCompletionSource<ApiPdu>(TaskCreationOptions.RunContinuationsAsynchronously);
			// Added before the PDU is sent. With a router that forwards in the calling thread, the
			// reply can arrive before HandlePdu returns.
			_pendingRequests.TryAdd(reqId, tcs);
			try
			{
				_router.HandlePdu(this, pdu);

				// If ct is cancelled, the delay task completes as cancelled, so WhenAny returns it
				// and the caller gets a TimeoutException, not an OperationCanceledException.
				if (await Task.WhenAny(tcs.Task, Task.Delay(timeOutMs, ct)) == tcs.Task)
					return tcs.Task.Result.InnerPdu.ToByteArray();
				throw new TimeoutException("ApiPduSynchronizer server request has timed out.");
			}
			finally
			{
				// Runs on success, timeout and exception alike, so a late reply finds no entry.
				_pendingRequests.TryRemove(reqId, out _);
			}
		}

		/// <summary>
		/// Sends with no RequestId, so no reply is awaited.
		/// </summary>
		public void SendActionPdu(byte[] data)
		{
			var pdu = new ApiPdu
			{
				InnerPdu = Google.Protobuf.ByteString.CopyFrom(data),
				SenderId = Google.Protobuf.ByteString.CopyFrom(_myRouterEndpointId.ToByteArray()),
				RecipientId = Google.Protobuf.ByteString.CopyFrom(_destination.ToByteArray()),
			};
			_router.HandlePdu(this, pdu);
		}
	}
}
