/*
 * Client-side wrapper for the Zonemanager API that gets, creates, deletes, updates and renames
 * sites over the session managed by ApiProxy. Each request method overwrites the request's Common
 * field from GetCommonReq and sends the request in a ZonemanagerApiPdu through
 * PerformSyncServerRequest. It then turns a server ErrorEvt, a reply without the expected inner
 * response, or any exception into a response whose Common.ErrorMessage describes the failure, so
 * callers read the outcome from the response. Each ...Str variant reduces that to null on success
 * or to the error text. The session's connection events are re-raised as this proxy's own, and
 * unsolicited PDUs are routed to SiteUpdated, the log or a session reset.
 */
using BradaVan.Global.Tools;
using System;
using System.Threading.Tasks;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
    public class ZonemanagerApiProxy : ApiProxy<ZonemanagerApiPdu>
    {
        /// <summary>
        /// These three events are re-raised from the matching Session events with the session's
        /// sender and arguments, so handlers see the session, not this proxy, as the sender.
        /// </summary>
        public event EventHandler Connecting;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        /// <summary>
        /// Subscribes to Session right after the base constructor has set things up; Dispose
        /// detaches these handlers again.
        /// </summary>
        public ZonemanagerApiProxy(ApiPduRouter router, ISessionProvider sidProvider)
            : base(router, ApiIds.Zonemanager, sidProvider)
        {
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

        /// <summary>
        /// Detaches the three handlers before base.Dispose runs, so the session stops calling into
        /// this proxy and no longer holds a reference to it.
        /// </summary>
        public override void Dispose()
        {
            Session.Connecting -= Session_Connecting;
            Session.Connected -= Session_Connected;
            Session.Disconnected -= Session_Disconnected;
            base.Dispose();
        }

        /// <summary>
        /// request must be non-null, and its Common field is overwritten. The lambda fills the
        /// GetAllSitesReq slot of the outgoing PDU, and the reply is read from its GetAllSitesResp
        /// slot. timeoutMs defaults to 5000 and is handed, together with ct, to
        /// PerformSyncServerRequest.
        /// </summary>
        public async Task<ZonemanagerGetAllSitesResp> GetAllSitesAsync(ZonemanagerGetAllSitesReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: GetAllSitesReq");
                // Any Common the caller put on the request is replaced here on every call.
                request.Common = base.GetCommonReq();
                ZonemanagerApiPdu responsePdu = await base.PerformSyncServerRequest(p => p.GetAllSitesReq = request, timeoutMs, ct);
                ZonemanagerGetAllSitesResp response = responsePdu.GetAllSitesResp;
                LS.WriteDebug("Recv: GetAllSitesResp");

                // ErrorEvt is checked before the inner response, so a server error wins even if
                // the response slot is filled. The error text is prefixed with "Server error: ".
                if (responsePdu.ErrorEvt != null)
                {
                    string err = "Server error: " + responsePdu.ErrorEvt.ErrorText;
                    LS.WriteError("Err: GetAllSitesResp : " + err);
                    return new ZonemanagerGetAllSitesResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = err,
                        }
                    };
                }
                // A reply that carries neither an ErrorEvt nor a GetAllSitesResp is reported as
                // "Internal protocol error".
                if (response == null)
                {
                    LS.WriteError("Err: GetAllSitesResp : No inner PDU found!");
                    return new ZonemanagerGetAllSitesResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = "Internal protocol error"
                        }
                    };
                }
                return response;
            }
            catch (Exception ex)
            {
                // Anything thrown while stamping, sending or waiting ends up here, with the
                // message taken from GetMessageFromException.
                var response = new ZonemanagerGetAllSitesResp()
                {
                    Common = new CommonResp() { ErrorMessage = base.GetMessageFromException(ex) }
                };
                LS.WriteError("Err: GetAllSitesResp : " + response.Common.ErrorMessage);
                return response;
            }
        }
        /// <summary>
        /// Returns null when the response's Common.Success is true, otherwise its
        /// Common.ErrorMessage, so a null result is the success signal.
        /// </summary>
        public async Task<string> GetAllSitesAsyncStr(ZonemanagerGetAllSitesReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            var ret = await GetAllSitesAsync(request, ct, timeoutMs);
            return ret.Common.Success ? null : ret.Common.ErrorMessage;
        }

        /// <summary>
        /// Same send-and-check pattern as GetAllSitesAsync, using the CreateSiteReq and
        /// CreateSiteResp slots and returning a GenericResp.
        /// </summary>
        public async Task<GenericResp> CreateSiteAsync(ZonemanagerCreateSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: CreateSiteReq");
                request.Common = base.GetCommonReq();
                ZonemanagerApiPdu responsePdu = await base.PerformSyncServerRequest(p => p.CreateSiteReq = request, timeoutMs, ct);
                GenericResp response = responsePdu.CreateSiteResp;
                LS.WriteDebug("Recv: CreateSiteResp");

                if (responsePdu.ErrorEvt != null)
                {
                    string err = "Server error: " + responsePdu.ErrorEvt.ErrorText;
                    LS.WriteError("Err: CreateSiteResp : " + err);
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = err,
                        }
                    };
                }
                if (response == null)
                {
                    LS.WriteError("Err: CreateSiteResp : No inner PDU found!");
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = "Internal protocol error"
                        }
                    };
                }
                return response;
            }
            catch (Exception ex)
            {
                var response = new GenericResp()
                {
                    Common = new CommonResp() { ErrorMessage = base.GetMessageFromException(ex) }
                };
                LS.WriteError("Err: CreateSiteResp : " + response.Common.ErrorMessage);
                return response;
            }
        }
        /// <summary>
        /// null means success; otherwise this returns the error text from CreateSiteAsync.
        /// </summary>
        public async Task<string> CreateSiteAsyncStr(ZonemanagerCreateSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            var ret = await CreateSiteAsync(request, ct, timeoutMs);
            return ret.Common.Success ? null : ret.Common.ErrorMessage;
        }

        /// <summary>
        /// Same pattern with the DeleteSiteReq and DeleteSiteResp slots; every failure is returned
        /// as a GenericResp carrying only an ErrorMessage.
        /// </summary>
        public async Task<GenericResp> DeleteSiteAsync(ZonemanagerDeleteSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: DeleteSiteReq");
                request.Common = base.GetCommonReq();
                ZonemanagerApiPdu responsePdu = await base.PerformSyncServerRequest(p => p.DeleteSiteReq = request, timeoutMs, ct);
                GenericResp response = responsePdu.DeleteSiteResp;
                LS.WriteDebug("Recv: DeleteSiteResp");

                if (responsePdu.ErrorEvt != null)
                {
                    string err = "Server error: " + responsePdu.ErrorEvt.ErrorText;
                    LS.WriteError("Err: DeleteSiteResp : " + err);
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = err,
                        }
                    };
                }
                if (response == null)
                {
                    LS.WriteError("Err: DeleteSiteResp : No inner PDU found!");
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = "Internal protocol error"
                        }
                    };
                }
                return response;
            }
            catch (Exception ex)
            {
                var response = new GenericResp()
                {
                    Common = new CommonResp() { ErrorMessage = base.GetMessageFromException(ex) }
                };
                LS.WriteError("Err: DeleteSiteResp : " + response.Common.ErrorMessage);
                return response;
            }
        }
        /// <summary>
        /// null means success; otherwise this returns the error text from DeleteSiteAsync.
        /// </summary>
        public async Task<string> DeleteSiteAsyncStr(ZonemanagerDeleteSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            var ret = await DeleteSiteAsync(request, ct, timeoutMs);
            return ret.Common.Success ? null : ret.Common.ErrorMessage;
        }

        /// <summary>
        /// Same pattern with the UpdateSiteReq and UpdateSiteResp slots; ErrorEvt is again checked
        /// before a missing response.
        /// </summary>
        public async Task<GenericResp> UpdateSiteAsync(ZonemanagerUpdateSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: UpdateSiteReq");
                request.Common = base.GetCommonReq();
                ZonemanagerApiPdu responsePdu = await base.PerformSyncServerRequest(p => p.UpdateSiteReq = request, timeoutMs, ct);
                GenericResp response = responsePdu.UpdateSiteResp;
                LS.WriteDebug("Recv: UpdateSiteResp");

                if (responsePdu.ErrorEvt != null)
                {
                    string err = "Server error: " + responsePdu.ErrorEvt.ErrorText;
                    LS.WriteError("Err: UpdateSiteResp : " + err);
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = err,
                        }
                    };
                }
                if (response == null)
                {
                    LS.WriteError("Err: UpdateSiteResp : No inner PDU found!");
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = "Internal protocol error"
                        }
                    };
                }
                return response;
            }
            catch (Exception ex)
            {
                var response = new GenericResp()
                {
                    Common = new CommonResp() { ErrorMessage = base.GetMessageFromException(ex) }
                };
                LS.WriteError("Err: UpdateSiteResp : " + response.Common.ErrorMessage);
                return response;
            }
        }
        /// <summary>
        /// null means success; otherwise this returns the error text from UpdateSiteAsync.
        /// </summary>
        public async Task<string> UpdateSiteAsyncStr(ZonemanagerUpdateSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            var ret = await UpdateSiteAsync(request, ct, timeoutMs);
            return ret.Common.Success ? null : ret.Common.ErrorMessage;
        }

        /// <summary>
        /// Same pattern with the RenameSiteReq and RenameSiteResp slots, the default 5000 ms
        /// timeout and the caller's cancellation token.
        /// </summary>
        public async Task<GenericResp> RenameSiteAsync(ZonemanagerRenameSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: RenameSiteReq");
                request.Common = base.GetCommonReq();
                ZonemanagerApiPdu responsePdu = await base.PerformSyncServerRequest(p => p.RenameSiteReq = request, timeoutMs, ct);
                GenericResp response = responsePdu.RenameSiteResp;
                LS.WriteDebug("Recv: RenameSiteResp");

                if (responsePdu.ErrorEvt != null)
                {
                    string err = "Server error: " + responsePdu.ErrorEvt.ErrorText;
                    LS.WriteError("Err: RenameSiteResp : " + err);
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = err,
                        }
                    };
                }
                if (response == null)
                {
                    LS.WriteError("Err: RenameSiteResp : No inner PDU found!");
                    return new GenericResp()
                    {
                        Common = new CommonResp()
                        {
                            ErrorMessage = "Internal protocol error"
                        }
                    };
                }
                return response;
            }
            catch (Exception ex)
            {
                var response = new GenericResp()
                {
                    Common = new CommonResp() { ErrorMessage = base.GetMessageFromException(ex) }
                };
                LS.WriteError("Err: RenameSiteResp : " + response.Common.ErrorMessage);
                return response;
            }
        }
        /// <summary>
        /// null means success; otherwise this returns the error text from RenameSiteAsync.
        /// </summary>
        public async Task<string> RenameSiteAsyncStr(ZonemanagerRenameSiteReq request, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken), int timeoutMs = 5000)
        {
            var ret = await RenameSiteAsync(request, ct, timeoutMs);
            return ret.Common.Success ? null : ret.Common.ErrorMessage;
        }

        /// <summary>
        /// Raised with the SiteUpdatedEvt payload of an unsolicited PDU, with this proxy as the
        /// sender.
        /// </summary>
        public event EventHandler<ZonemanagerSiteUpdatedEvt> SiteUpdated;

        /// <summary>
        /// Handles PDUs the server sends outside a request/response pair, switching on which oneof
        /// field is set. It is async void because it awaits ResetSession inside an override. A
        /// NoSessionEvt triggers that reset, while ErrorEvt and unknown kinds are only logged.
        /// </summary>
        protected override async void ProcessUnsolicitedEvent(ZonemanagerApiPdu pdu)
        {
            switch (pdu.PduArgsCase)
            {
                case ZonemanagerApiPdu.PduArgsOneofCase.SiteUpdatedEvt: this.SiteUpdated?.Invoke(this, pdu.SiteUpdatedEvt); break;
                case ZonemanagerApiPdu.PduArgsOneofCase.ErrorEvt: LS.WriteError("Server error: " + pdu.ErrorEvt.ErrorText); break;
                case ZonemanagerApiPdu.PduArgsOneofCase.NoSessionEvt: LS.WriteError("Server returned an 'invalid session id' error. re-authenticating..."); await this.ResetSession(); break;
                default: LS.WriteError(string.Format("Unknown Zonemanager event received: {0}", pdu.PduArgsCase)); break;
            }
        }

        /// <summary>
        /// Static, so all instances share one log source. It is initialised with the type, before
        /// any constructor runs.
        /// </summary>
        private static readonly LogSource LS = LogSource.CreateDefault();
    }
}
