/*
 * Tests how ApiPduSynchronizer matches replies to requests over an ApiPduRouter, using a fake
 * Server that collects the PDUs the synchronizer sends and the unsolicited events it passes on.
 * Each test registers the fake under a new API id, sends requests, takes them from Requests, and
 * then feeds hand-built replies back through router.HandlePdu. One test answers two requests out
 * of order with an event between them. The other lets a request time out and then delivers its
 * reply late.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Radius.Client.Common.Uplink.Api;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using Google.Protobuf;
using Xunit;

namespace BradaVan.Tests.Client
{
    public class ApiPduSynchronizerTests
    {
        /// <summary>
        /// Stands where the TCP client stands on the router: takes what is sent to the API.
        /// </summary>
        private class Server : IApiPduHandler, IUnsolicitedApiEventHandler
        {
            /// <summary>
            /// Take blocks until the synchronizer has sent a request, so the tests need no delays
            /// to wait for it.
            /// </summary>
            public BlockingCollection<ApiPdu> Requests { get; } = new BlockingCollection<ApiPdu>();
            public BlockingCollection<byte[]> Events { get; } = new BlockingCollection<byte[]>();

            public void HandlePdu(IApiPduHandler sender, ApiPdu pdu) => Requests.Add(pdu);

            public void ProcessUnsolicitedEvent(byte[] data) => Events.Add(data);
        }

        /// <summary>
        /// Copies the RequestId and addresses the reply to the request's SenderId, which is how the
        /// router finds the waiting synchronizer. SenderId is left empty.
        /// </summary>
        private static ApiPdu Reply(ApiPdu request, byte[] data) => new ApiPdu
        {
            RequestId = request.RequestId,
            RecipientId = request.SenderId,
            InnerPdu = ByteString.CopyFrom(data)
        };

        [Fact]
        public async Task RepliesAreMatchedByRequestIdAndEventsGoToTheEventHandler()
        {
            var router = new ApiPduRouter();
            var server = new Server();
            var apiId = Guid.NewGuid();
            router.RegisterEndpoint(apiId, server);
            using var synchronizer = new ApiPduSynchronizer(server, router, apiId);

            var first = synchronizer.SendRequestPdu(new byte[] { 1 }, 5000, CancellationToken.None);
            var second = synchronizer.SendRequestPdu(new byte[] { 2 }, 5000, CancellationToken.None);
            var firstRequest = server.Requests.Take();
            var secondRequest = server.Requests.Take();
            Assert.Equal(apiId, new Guid(firstRequest.RecipientId.ToByteArray()));

            // answered in the other order, with an event in between
            router.HandlePdu(null, Reply(secondRequest, new byte[] { 20 }));
            // A PDU without a RequestId is expected to end up in Events rather than complete
            // either pending request.
            router.HandlePdu(null, new ApiPdu { RecipientId = secondRequest.SenderId, InnerPdu = ByteString.CopyFrom(new byte[] { 99 }) });
            router.HandlePdu(null, Reply(firstRequest, new byte[] { 10 }));

            Assert.Equal(new byte[] { 10 }, await first);
            Assert.Equal(new byte[] { 20 }, await second);
            Assert.Equal(new byte[] { 99 }, server.Events.Take());
        }

        [Fact]
        public async Task AnUnansweredRequestTimesOutAndItsLateReplyIsDropped()
        {
            var router = new ApiPduRouter();
            var server = new Server();
            var apiId = Guid.NewGuid();
            router.RegisterEndpoint(apiId, server);
            using var synchronizer = new ApiPduSynchronizer(server, router, apiId);

            await Assert.ThrowsAsync<TimeoutException>(() => synchronizer.SendRequestPdu(new byte[] { 1 }, 50, CancellationToken.None));

            router.HandlePdu(null, Reply(server.Requests.Take(), new byte[] { 10 }));
            // The late reply belongs to a request that already timed out, and it must not be
            // passed on as an event.
            Assert.Empty(server.Events);
        }
    }
}
