/*
 * Client-side proxy for admin operations: each request method sends one AdminApiPdu through the
 * base ApiProxy and always hands back a typed response object, never an exception. Every request
 * method fills request.Common, sets one field of the outgoing PDU through a lambda, awaits the
 * reply PDU and turns three failures into a response whose Common.ErrorMessage holds the reason: a
 * server error event, a reply with no matching body, and any thrown exception. Each *Str companion
 * reduces that response to null on success or the error text. Session lifecycle events are relayed
 * from construction until Dispose. PDUs given to ProcessUnsolicitedEvent are logged, and a
 * no-session event resets the session.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
    /// <summary>
    /// The generic argument fixes the PDU type the base class works with, and ApiIds.Admin is
    /// passed to the base constructor together with the router and the session provider.
    /// </summary>
    public class AdminApiProxy : ApiProxy<AdminApiPdu> {
        /// <summary>
        /// A single static logger shared by every instance. Each request method logs a debug line
        /// before sending and after receiving, and an error line on each failure path.
        /// </summary>
        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// These three events re-raise the matching Session events with the same arguments, so
        /// subscribers get the session's sender, not this proxy.
        /// </summary>
        public event EventHandler Connecting;
        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public AdminApiProxy(ApiPduRouter router, ISessionProvider sidProvider) : base(router, ApiIds.Admin, sidProvider)
        {
            // Relaying starts in the constructor. Dispose removes these same three handlers, so
            // the two lists must be kept in step.
            Session.Connecting += Session_Connecting;
            Session.Connected += Session_Connected;
            Session.Disconnected += Session_Disconnected;
        }
        /// <summary>
        /// The null-conditional invoke makes each relay do nothing when no one has subscribed.
        /// </summary>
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
            // Without these removals, the session's delegates would still point at this proxy and
            // would keep calling its relays after disposal.
            Session.Connecting -= Session_Connecting;
            Session.Connected -= Session_Connected;
            Session.Disconnected -= Session_Disconnected;
            base.Dispose();
        }

        /// Uploads to the server
        public async Task<GenericResp> UploadAsync(AdminUploadReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            // The whole exchange sits in one try, so nothing escapes to the caller. A null request
            // fails at the next assignment and lands in the catch like any other error, as does
            // any exception raised while sending or waiting.
            try
            {
                LS.WriteDebug("Send: UploadReq");
                // Overwrites whatever the caller put in request.Common, so callers need not fill
                // it in themselves.
                request.Common = GetCommonReq();
                // The lambda receives the outgoing AdminApiPdu and stores the request in its
                // UploadReq field. The timeout and token go straight to the base method, which
                // returns the reply PDU.
                var respPdu = await PerformSyncServerRequest(x => x.UploadReq = request, timeoutMs, ct);
                // The body is read before the error check, but it is returned only once ErrorEvt
                // is known to be null.
                var resp = respPdu.UploadResp;
                LS.WriteDebug("Recv: UploadResp");
                // An error event takes precedence over a reply body, so if both are present the
                // caller gets the error. For example, ErrorText "disk full" becomes ErrorMessage
                // "Server error: disk full".
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new GenericResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: UploadResp : " + message);
                    return res;
                }
                // Reached when the reply PDU has neither an error event nor an UploadResp. The
                // caller gets a fixed, generic message, while the log records that the inner PDU
                // was missing.
                if (resp == null)
                {
                    var res = new GenericResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: UploadResp : No inner PDU found!");
                    return res;
                }
                // On success the server's own GenericResp is returned unchanged, so its Common
                // comes from the server and is not built here.
                return resp;
            }
            catch (Exception e)
            {
                // The exception is not rethrown. Callers can detect the failure only through
                // Common, using the text that GetMessageFromException derives from the exception.
                var res = new GenericResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                };
                LS.WriteError("Err: UploadResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Uploads to the server
        public async Task<string> UploadAsyncStr(AdminUploadReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            // Passes the token and timeout through unchanged, then reduces the result to null when
            // Common.Success is true and to Common.ErrorMessage otherwise.
            var res = await UploadAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        /// Downloads from the server
        public async Task<AdminDownloadResp> DownloadAsync(AdminDownloadReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: DownloadReq");
                // Follows the same steps as UploadAsync. Every failure path returns an
                // AdminDownloadResp with only Common set, and all its other fields are left at
                // their defaults.
                request.Common = GetCommonReq();
                var respPdu = await PerformSyncServerRequest(x => x.DownloadReq = request, timeoutMs, ct);
                var resp = respPdu.DownloadResp;
                LS.WriteDebug("Recv: DownloadResp");
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new AdminDownloadResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: DownloadResp : " + message);
                    return res;
                }
                if (resp == null)
                {
                    var res = new AdminDownloadResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: DownloadResp : No inner PDU found!");
                    return res;
                }
                return resp;
            }
            catch (Exception e)
            {
                var res = new AdminDownloadResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                };
                LS.WriteError("Err: DownloadResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Downloads from the server
        public async Task<string> DownloadAsyncStr(AdminDownloadReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            // Everything except Common is discarded here. Callers who need the downloaded response
            // must call DownloadAsync instead.
            var res = await DownloadAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        /// Gets the settings from the server
        public async Task<AdminGetServerSettingsResp> GetServerSettingsAsync(AdminGetServerSettingsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: GetServerSettingsReq");
                request.Common = GetCommonReq();
                // The request goes into GetServerSettingsReq and the answer is taken only from
                // GetServerSettingsResp. A reply carried in any other field counts as missing and
                // produces the protocol error below.
                var respPdu = await PerformSyncServerRequest(x => x.GetServerSettingsReq = request, timeoutMs, ct);
                var resp = respPdu.GetServerSettingsResp;
                LS.WriteDebug("Recv: GetServerSettingsResp");
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new AdminGetServerSettingsResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: GetServerSettingsResp : " + message);
                    return res;
                }
                if (resp == null)
                {
                    var res = new AdminGetServerSettingsResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: GetServerSettingsResp : No inner PDU found!");
                    return res;
                }
                return resp;
            }
            catch (Exception e)
            {
                var res = new AdminGetServerSettingsResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                };
                LS.WriteError("Err: GetServerSettingsResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Gets the settings from the server
        public async Task<string> GetServerSettingsAsyncStr(AdminGetServerSettingsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            // Like the other *Str methods, this returns only success or error text, so the
            // settings themselves are lost.
            var res = await GetServerSettingsAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        /// Sets the settings to the server
        public async Task<GenericResp> SetServerSettingsAsync(AdminSetServerSettingsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: SetServerSettingsReq");
                request.Common = GetCommonReq();
                // The result is a GenericResp, as in UploadAsync, so Common alone tells the caller
                // whether the settings were applied.
                var respPdu = await PerformSyncServerRequest(x => x.SetServerSettingsReq = request, timeoutMs, ct);
                var resp = respPdu.SetServerSettingsResp;
                LS.WriteDebug("Recv: SetServerSettingsResp");
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new GenericResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: SetServerSettingsResp : " + message);
                    return res;
                }
                if (resp == null)
                {
                    var res = new GenericResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: SetServerSettingsResp : No inner PDU found!");
                    return res;
                }
                return resp;
            }
            catch (Exception e)
            {
                var res = new GenericResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                };
                LS.WriteError("Err: SetServerSettingsResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Sets the settings to the server
        public async Task<string> SetServerSettingsAsyncStr(AdminSetServerSettingsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var res = await SetServerSettingsAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        /// Applies the firmware update
        public async Task<AdminUpdateFirmwareResp> UpdateFirmwareAsync(AdminUpdateFirmwareReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: UpdateFirmwareReq");
                request.Common = GetCommonReq();
                // Uses the same request and response pattern. On failure, the
                // AdminUpdateFirmwareResp returned carries nothing but Common.
                var respPdu = await PerformSyncServerRequest(x => x.UpdateFirmwareReq = request, timeoutMs, ct);
                var resp = respPdu.UpdateFirmwareResp;
                LS.WriteDebug("Recv: UpdateFirmwareResp");
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new AdminUpdateFirmwareResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: UpdateFirmwareResp : " + message);
                    return res;
                }
                if (resp == null)
                {
                    var res = new AdminUpdateFirmwareResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: UpdateFirmwareResp : No inner PDU found!");
                    return res;
                }
                return resp;
            }
            catch (Exception e)
            {
                var res = new AdminUpdateFirmwareResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                 };
                LS.WriteError("Err: UpdateFirmwareResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Applies the firmware update
        public async Task<string> UpdateFirmwareAsyncStr(AdminUpdateFirmwareReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var res = await UpdateFirmwareAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        /// Sends a firmware data block
        public async Task<AdminFirmwareBlockResp> FirmwareBlockAsync(AdminFirmwareBlockReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug("Send: FirmwareBlockReq");
                request.Common = GetCommonReq();
                // Each call sends exactly one block with its own timeout. The method keeps no
                // state between calls, so the order of blocks and any retries are up to the
                // caller.
                var respPdu = await PerformSyncServerRequest(x => x.FirmwareBlockReq = request, timeoutMs, ct);
                var resp = respPdu.FirmwareBlockResp;
                LS.WriteDebug("Recv: FirmwareBlockResp");
                if (respPdu.ErrorEvt != null)
                {
                    var message = "Server error: " + respPdu.ErrorEvt.ErrorText;
                    var res = new AdminFirmwareBlockResp
                    {
                        Common = new CommonResp { ErrorMessage = message }
                    };
                    LS.WriteError("Err: FirmwareBlockResp : " + message);
                    return res;
                }
                if (resp == null)
                {
                    var res = new AdminFirmwareBlockResp
                    {
                        Common = new CommonResp { ErrorMessage = "Internal protocol error" }
                    };
                    LS.WriteError("Err: FirmwareBlockResp : No inner PDU found!");
                    return res;
                }
                return resp;
            }
            catch (Exception e)
            {
                var res = new AdminFirmwareBlockResp
                {
                    Common = new CommonResp {ErrorMessage = GetMessageFromException(e)}
                };
                LS.WriteError("Err: FirmwareBlockResp : " + res.Common.ErrorMessage);
                return res;
            }

        }
        /// Sends a firmware data block
        public async Task<string> FirmwareBlockAsyncStr(AdminFirmwareBlockReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            // A non-null result means this block failed.
            var res = await FirmwareBlockAsync(request, ct, timeoutMs);
            return res.Common.Success ? null : res.Common.ErrorMessage;
        }

        
        
        /// <summary>
        /// The base class passes PDUs to this override. Because it is async void, the caller cannot
        /// await it: control returns to the caller at the first incomplete await, and ResetSession
        /// finishes on its own.
        /// </summary>
        protected override async void ProcessUnsolicitedEvent(AdminApiPdu pdu) {

            // PduArgsCase reports which field of the PDU is set, so exactly one branch runs for
            // each PDU.
            switch (pdu.PduArgsCase) 
            {
                case AdminApiPdu.PduArgsOneofCase.ErrorEvt:
                    LS.WriteError("Server error: " + pdu.ErrorEvt.ErrorText);
                    break;
                case AdminApiPdu.PduArgsOneofCase.NoSessionEvt:
                    LS.WriteError("Server returned an 'invalid session id' error. re-authenticating...");
                    // The session is reset in the background here. Requests already waiting in the
                    // request methods are not retried from this point.
                    await ResetSession();
                    break; 
                // Every other case, including None when no field is set, is logged as unknown and
                // then dropped.
                default:
                    LS.WriteError($"Unknown Admin event received: {pdu.PduArgsCase}");
                    break;
           }

        }
    }
}
