/*
 * Client-side proxy for media nets. It fetches them with one awaited request, sends endpoint state
 * as a one-way action, and raises typed events for talker changes and net updates pushed by the
 * server. Session lifecycle events are relayed from construction until Dispose. The request
 * method, like the admin proxy's, turns server errors, missing bodies and exceptions into an error
 * response and never throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
    /// <summary>
    /// The base ApiProxy is specialised to MediaApiPdu and registered under ApiIds.Media.
    /// </summary>
    public class MediaApiProxy : ApiProxy<MediaApiPdu> {
        private static readonly LogSource LS = LogSource.CreateDefault();

        public event EventHandler Connecting;
        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public MediaApiProxy(ApiPduRouter router, ISessionProvider sidProvider) : base(router, ApiIds.Media, sidProvider)
        {
            // Relaying starts here, and Dispose must remove exactly these three handlers.
            Session.Connecting += Session_Connecting;
            Session.Connected += Session_Connected;
            Session.Disconnected += Session_Disconnected;
        }
        private void Session_Connecting(object sender, EventArgs e)
        {
            Connecting?.Invoke(sender, e);
        }

        private void Session_Connected(object sender, EventArgs e)
        {
            Connected?.Invoke(sender, e);
        }

        private void Session_Disconnected(object sender, EventArgs e)
        {
            Disconnected?.Invoke(sender, e);
        }
    

        /// Shuts down the proxy and detaches it from the session events.
        public override void Dispose() {
            // Removing the handlers stops the session from invoking this proxy once it has been
            // disposed.
            Session.Connecting -= Session_Connecting;
            Session.Connected -= Session_Connected;
            Session.Disconnected -= Session_Disconnected;
            base.Dispose();
        }

        /// Get all media nets.
        public async Task<MediaGetAllMediaNetsResp> GetAllMediaNetsAsync(MediaGetAllMediaNetsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: GetAllMediaNetsReq");
                request.Common = GetCommonReq();
                // The request is placed in GetAllMediaNetsReq. A reply whose GetAllMediaNetsResp
                // is empty and has no ErrorEvt produces "Internal protocol error".
                var respPdu = await PerformSyncServerRequest(x => x.GetAllMediaNetsReq = request, timeoutMs, ct);
                var resp = respPdu.GetAllMediaNetsResp;
                LS.WriteDebug("Recv: GetAllMediaNetsResp");
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new MediaGetAllMediaNetsResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: GetAllMediaNetsResp : " + message);
                    return res;
                }
                if (resp == null)
                {
                    var res = new MediaGetAllMediaNetsResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: GetAllMediaNetsResp : No inner PDU found!");
                    return res;
                }
                return resp;
            }
            catch (Exception e)
            {
                var res = new MediaGetAllMediaNetsResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                };
                LS.WriteError("Err: GetAllMediaNetsResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Get all media nets.
        public async Task<string> GetAllMediaNetsAsyncStr(MediaGetAllMediaNetsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            // The list of nets is discarded here, leaving only null for success or the error text.
            var res = await GetAllMediaNetsAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        /// <summary>
        /// Unlike the request methods, this is synchronous, waits for no reply and has no
        /// try/catch, so exceptions from GetCommonReq or PerformAction reach the caller.
        /// </summary>
        public void SignalMediaEndpointState(MediaSignalMediaEndpointStateAction action) {
            action.Common = GetCommonReq();
            PerformAction(x => x.SignalMediaEndpointStateAction = action);
        }


        /// <summary>
        /// These events pass this proxy as the sender, whereas the lifecycle events pass the
        /// session's sender on unchanged.
        /// </summary>
        public event EventHandler<MediaTalkerChangedEvt> TalkerChanged;
        public event EventHandler<MediaMediaNetUpdatedEvt> NetUpdated;


        
        
        /// <summary>
        /// Async void, so the caller is not held up while ResetSession runs.
        /// </summary>
        protected override async void ProcessUnsolicitedEvent(MediaApiPdu pdu) {
            switch (pdu.PduArgsCase) 
            {
                case MediaApiPdu.PduArgsOneofCase.TalkerChangedEvt:
                    // Subscribers run synchronously inside this dispatch, so a slow handler delays
                    // processing of this PDU.
                    TalkerChanged?.Invoke(this, pdu.TalkerChangedEvt);
                    break;
                case MediaApiPdu.PduArgsOneofCase.NetUpdatedEvt:
                    NetUpdated?.Invoke(this, pdu.NetUpdatedEvt);
                    break;
                case MediaApiPdu.PduArgsOneofCase.ErrorEvt:
                    LS.WriteError("Server error: " + pdu.ErrorEvt.ErrorText);
                    break;
                case MediaApiPdu.PduArgsOneofCase.NoSessionEvt:
                    LS.WriteError("Server returned an 'invalid session id' error. re-authenticating...");
                    await ResetSession();
                    break; 
                // Any other case is logged as unknown and dropped. No event is raised for it.
                default:
                    LS.WriteError($"Unknown Media event received: {pdu.PduArgsCase}");
                    break;
           }

        }
    }
}
