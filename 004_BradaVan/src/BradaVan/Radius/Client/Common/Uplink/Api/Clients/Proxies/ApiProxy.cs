/*
 * Base for proxies that exchange protobuf PDUs of type TPdu with one server API. A request builds
 * an empty envelope, lets the caller fill one field, serializes it and hands the bytes to an
 * ApiPduSynchronizer, then parses the reply bytes back into TPdu. Actions are sent the same way,
 * but no reply is awaited. Raw unsolicited bytes arrive through the IUnsolicitedApiEventHandler
 * interface, are parsed, and are passed to the subclass's ProcessUnsolicitedEvent.
 */
using Google.Protobuf;
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
    public abstract class ApiProxy<TPdu> : IDisposable, IUnsolicitedApiEventHandler
        where TPdu : IMessage<TPdu>, new()
    {
        protected const int DEFAULT_REQUEST_TIMEOUT_MS = 5000;
        protected const int DEFAULT_RECONNECT_WAIT_TIME_MS = 5000;

        //------------------------------------------------

        private readonly LogSource LS = LogSource.CreateDefault();
        private readonly LogSource LS_BASE = LogSource.CreateDefault();

        protected abstract void ProcessUnsolicitedEvent(TPdu pdu);

        //------------------------------------------------

        private readonly MessageParser<TPdu> _parser = new MessageParser<TPdu>(() => new TPdu());

        //....................................................

        protected ISessionProvider Session { get; }

        public CommonReq GetCommonReq()
        {
            return new CommonReq { Sid = Session.Sid };
        }

        /// <summary>
        /// A null provider is replaced by NullSidProvider, so Session is never null for
        /// GetCommonReq and ResetSession. The endpoint is given this proxy, which implements
        /// IUnsolicitedApiEventHandler.
        /// </summary>
        protected ApiProxy(ApiPduRouter router, Guid apiId, ISessionProvider sidProvider)
        {
            Session = sidProvider ?? new NullSidProvider();
            RouterEndpoint = new ApiPduSynchronizer(this, router, apiId);
        }

        /// <summary>
        /// Overrides must call this base method so the router endpoint is disposed.
        /// </summary>
        public virtual void Dispose()
        {
            RouterEndpoint.Dispose();
        }

        protected ApiPduSynchronizer RouterEndpoint { get; }

        public string LastError { get; protected set; }


        protected async Task ResetSession() {
            await Session.Reset();
        }


        //..................................................

        void IUnsolicitedApiEventHandler.ProcessUnsolicitedEvent(byte[] data)
        {
            TPdu pdu = _parser.ParseFrom(data);
            if (pdu == null)
            {
                LS_BASE.WriteWarning("error parsing unsolicited pdu");
                return;
            }

            ProcessUnsolicitedEvent(pdu);
        }

        //..................................................

        protected async Task<TPdu> PerformSyncServerRequest(Action<TPdu> populator, int timeOutMs = DEFAULT_REQUEST_TIMEOUT_MS, CancellationToken ct = default) {
            // There is no try here, so timeouts, cancellation and parse errors reach the caller;
            // AuthApiProxy's methods catch them and turn them into error responses.
            var pdu = new TPdu();
            populator(pdu);
            var response = await RouterEndpoint.SendRequestPdu(pdu.ToByteArray(), timeOutMs, ct);
            return _parser.ParseFrom(response);
        }

        protected void PerformAction(Action<TPdu> populator)
        {
            var pdu = new TPdu();
            populator(pdu);
            // Fire-and-forget: no response is awaited or returned.
            RouterEndpoint.SendActionPdu(pdu.ToByteArray());
        }

        protected string GetMessageFromException(Exception exception)
        {
            // Timeouts are common, so only their message is returned and nothing is logged; every
            // other exception is logged in full before its message is returned for use as an
            // ErrorMessage.
            if (!(exception is TimeoutException)) LS.WriteException(exception);    // stack not needed for timeout exception
            return exception.Message;
        }
    }
}
