/*
 * Client side of the Auth API: logon, logoff, keep-alive, upload and profile switch. Each request
 * method stamps the session Sid into request.Common, wraps the request in an AuthApiPdu through
 * PerformSyncServerRequest and unwraps the matching reply field. A server ErrorEvt, a missing
 * reply field or any thrown exception becomes a locally built response whose Common.ErrorMessage
 * holds the text, so these methods report failure by value rather than by exception. The Str
 * variants reduce that to null or an error string. The proxy also re-raises the session's
 * connection events and handles unsolicited logoff, error and no-session PDUs.
 */
using System.Threading.Tasks;
using System;
using System.Threading;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
    /// <summary>
    /// Binds the generic base to AuthApiPdu and to the Auth API id from ApiIds.
    /// </summary>
    public class AuthApiProxy : ApiProxy<AuthApiPdu>
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Subscribes to the session provider's events. Dispose removes the same three handlers, so
        /// the proxy must be disposed before the session stops calling into it.
        /// </summary>
        public AuthApiProxy(ApiPduRouter router, ISessionProvider sidProvider) : base(router, ApiIds.Auth, sidProvider) {
            Session.Connecting += Session_Connecting;
            Session.Connected += Session_Connected;
            Session.Disconnected += Session_Disconnected;
        }

        /// <summary>
        /// Re-raises with the session's sender, not the proxy, so subscribers see the same sender
        /// they would get by subscribing to the session directly.
        /// </summary>
        private void Session_Connecting(object sender, EventArgs e) {
            Connecting?.Invoke(sender, e);
        }

        private void Session_Connected(object sender, EventArgs e) {
            Connected?.Invoke(sender, e);
        }

        private void Session_Disconnected(object sender, EventArgs e) {
            Disconnected?.Invoke(sender, e);
        }

        /// <summary>
        /// Handlers are removed before base.Dispose releases the router endpoint.
        /// </summary>
        public override void Dispose() {
            Session.Connecting -= Session_Connecting;
            Session.Connected -= Session_Connected;
            Session.Disconnected -= Session_Disconnected;
            base.Dispose();
        }



        /// <summary>
        /// On success, returns the server's LogonResp. Every failure path returns a new
        /// AuthLogonResp whose Common carries only ErrorMessage and leaves Success at its default
        /// of false.
        /// </summary>
        public async Task<AuthLogonResp> LogonAsync(AuthLogonReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            try
            {
                LS.WriteDebug("Send: LogonReq");
                // Overwrites any Common the caller set with one holding the current Sid.
                request.Common = GetCommonReq();
                // Arguments go in the base method's order, timeout before token. The lambda sets
                // LogonReq on the fresh envelope.
                var resp = await PerformSyncServerRequest(x => x.LogonReq = request, timeoutMs, ct);
                var activatePresentationResp = resp.LogonResp;
                LS.WriteDebug("Recv: LogonResp");

                // A server error in the reply is checked first, and its text is prefixed:
                // ErrorText "bad password" becomes "Server error: bad password".
                if (resp.ErrorEvt != null)
                {
                    var err = "Server error: " + resp.ErrorEvt.ErrorText;
                    var r = new AuthLogonResp { Common = new CommonResp { ErrorMessage = err } };
                    LS.WriteError($"Err: LogonResp : {err}");
                    return r;
                }

                // A reply that carries neither an error nor a LogonResp, for example one with some
                // other field set, is reported as a protocol error.
                if (activatePresentationResp == null)
                {
                    var r = new AuthLogonResp { Common = new CommonResp { ErrorMessage = "Internal protocol error" } };
                    LS.WriteError($"Err: LogonResp : No inner PDU found!");
                    return r;
                }

                return activatePresentationResp;
            }
            catch (Exception e)
            {
                // Every exception is caught here, so a timeout or a cancellation exception from
                // the send reaches the caller as an error response, not as a throw.
                var r = new AuthLogonResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(e) } };
                LS.WriteError($"Err: LogonResp : {r.Common.ErrorMessage}");
                return r;
            }
        }

        /// <summary>
        /// Null means success. For the error responses built in LogonAsync, Success is false, so
        /// their ErrorMessage is returned, e.g. "Internal protocol error".
        /// </summary>
        public async Task<string> LogonAsyncStr(AuthLogonReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            AuthLogonResp resp = await LogonAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }



        /// <summary>
        /// Same pattern as LogonAsync for AuthLogoffReq; on success the server's LogoffResp is
        /// returned as a GenericResp.
        /// </summary>
        public async Task<GenericResp> LogoffAsync(AuthLogoffReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            try
            {
                LS.WriteDebug("Send: LogoffReq");
                request.Common = GetCommonReq();
                var resp = await PerformSyncServerRequest(x => x.LogoffReq = request, timeoutMs, ct);
                var activatePresentationResp = resp.LogoffResp;
                LS.WriteDebug("Recv: LogoffResp");

                if (resp.ErrorEvt != null)
                {
                    var err = "Server error: " + resp.ErrorEvt.ErrorText;
                    var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
                    LS.WriteError($"Err: LogoffResp : {err}");
                    return r;
                }

                if (activatePresentationResp == null)
                {
                    var r = new GenericResp { Common = new CommonResp { ErrorMessage = "Internal protocol error" } };
                    LS.WriteError($"Err: LogoffResp : No inner PDU found!");
                    return r;
                }

                return activatePresentationResp;
            }
            catch (Exception e)
            {
                var r = new GenericResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(e) } };
                LS.WriteError($"Err: LogoffResp : {r.Common.ErrorMessage}");
                return r;
            }
        }

        public async Task<string> LogoffAsyncStr(AuthLogoffReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            GenericResp resp = await LogoffAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }



        /// <summary>
        /// Same pattern for keep-alive. RadiusSession calls the Str variant periodically and treats
        /// any non-empty result as a lost session.
        /// </summary>
        public async Task<GenericResp> KeepAliveAsync(GenericReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            try
            {
                LS.WriteDebug("Send: KeepAliveReq");
                request.Common = GetCommonReq();
                var resp = await PerformSyncServerRequest(x => x.KeepAliveReq = request, timeoutMs, ct);
                var activatePresentationResp = resp.KeepAliveResp;
                LS.WriteDebug("Recv: KeepAliveResp");

                if (resp.ErrorEvt != null)
                {
                    var err = "Server error: " + resp.ErrorEvt.ErrorText;
                    var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
                    LS.WriteError($"Err: KeepAliveResp : {err}");
                    return r;
                }

                if (activatePresentationResp == null)
                {
                    var r = new GenericResp { Common = new CommonResp { ErrorMessage = "Internal protocol error" } };
                    LS.WriteError($"Err: KeepAliveResp : No inner PDU found!");
                    return r;
                }

                return activatePresentationResp;
            }
            catch (Exception e)
            {
                var r = new GenericResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(e) } };
                LS.WriteError($"Err: KeepAliveResp : {r.Common.ErrorMessage}");
                return r;
            }
        }

        public async Task<string> KeepAliveAsyncStr(GenericReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            GenericResp resp = await KeepAliveAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Same pattern for uploads, returning the server's UploadResp.
        /// </summary>
        public async Task<GenericResp> UploadAsync(AuthUploadReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            try
            {
                LS.WriteDebug("Send: UploadReq");
                request.Common = GetCommonReq();
                var resp = await PerformSyncServerRequest(x => x.UploadReq = request, timeoutMs, ct);
                var result = resp.UploadResp;
                LS.WriteDebug("Recv: UploadResp");

                if (resp.ErrorEvt != null)
                {
                    var err = "Server error: " + resp.ErrorEvt.ErrorText;
                    var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
                    LS.WriteError($"Err: UploadResp : {err}");
                    return r;
                }

                if (result == null)
                {
                    var r = new GenericResp { Common = new CommonResp { ErrorMessage = "Internal protocol error" } };
                    LS.WriteError($"Err: UploadResp : No inner PDU found!");
                    return r;
                }

                return result;
            }
            catch (Exception e)
            {
                var r = new GenericResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(e) } };
                LS.WriteError($"Err: UploadResp : {r.Common.ErrorMessage}");
                return r;
            }
        }

        public async Task<string> UploadAsyncStr(AuthUploadReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            GenericResp resp = await UploadAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Same pattern; on success the returned response carries the profile the server made
        /// active.
        /// </summary>
        public async Task<SwitchUserProfileResp> SwitchUserProfileAsync(SwitchUserProfileReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            try
            {
                LS.WriteDebug("Send: SwitchUserProfileReq");
                request.Common = GetCommonReq();
                var resp = await PerformSyncServerRequest(x => x.SwitchUserProfileReq = request, timeoutMs, ct);
                var result = resp.SwitchUserProfileResp;
                LS.WriteDebug("Recv: SwitchUserProfileResp");

                if (resp.ErrorEvt != null)
                {
                    var err = "Server error: " + resp.ErrorEvt.ErrorText;
                    var r = new SwitchUserProfileResp { Common = new CommonResp { ErrorMessage = err } };
                    LS.WriteError($"Err: SwitchUserProfileResp : {err}");
                    return r;
                }

                if (result == null)
                {
                    var r = new SwitchUserProfileResp { Common = new CommonResp { ErrorMessage = "Internal protocol error" } };
                    LS.WriteError($"Err: SwitchUserProfileResp : No inner PDU found!");
                    return r;
                }

                return result;
            }
            catch (Exception e)
            {
                var r = new SwitchUserProfileResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(e) } };
                LS.WriteError($"Err: SwitchUserProfileResp : {r.Common.ErrorMessage}");
                return r;
            }
        }

        public async Task<string> SwitchUserProfileAsyncStr(SwitchUserProfileReq request, CancellationToken ct = default, int timeoutMs = DEFAULT_REQUEST_TIMEOUT_MS)
        {
            SwitchUserProfileResp resp = await SwitchUserProfileAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }

        //....................................................................

        public event EventHandler<AuthLogoffEvt> Logoff;

        /// <summary>
        /// Raised only by forwarding the session provider's events of the same name.
        /// </summary>
        public event EventHandler Connecting;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        /// <summary>
        /// Called for each parsed unsolicited PDU. It is async void so the reset can be awaited,
        /// but no caller can await it, so every exception has to be caught inside.
        /// </summary>
        protected override async void ProcessUnsolicitedEvent(AuthApiPdu pdu)
        {
            switch (pdu.PduArgsCase)
            {
                case AuthApiPdu.PduArgsOneofCase.LogoffEvt:
                    // Logoff subscribers get the proxy as sender and the LogoffEvt payload as
                    // arguments.
                    Logoff?.Invoke(this, pdu.LogoffEvt);
                    break;
                case AuthApiPdu.PduArgsOneofCase.ErrorEvt:
                    LS.WriteError("Server error: " + pdu.ErrorEvt.ErrorText);
                    break;
                // The server no longer knows this Sid. With a RadiusSession as provider, Reset
                // stops the session and starts it again with the stored credentials.
                case AuthApiPdu.PduArgsOneofCase.NoSessionEvt:
                    LS.WriteError("Server returned an 'invalid session id' error. re-authenticating...");
                    try
                    {
                        await ResetSession();
                    }
                    catch (Exception e)
                    {
                        // GetMessageFromException already logs non-timeout exceptions in full, and
                        // the message is logged again here.
                        LS.WriteError($"Err: ResetSession : {GetMessageFromException(e)}");
                    }
                    break;
                default:
                    // Any other case, including a PDU with no field set, is only logged.
                    LS.WriteError($"Unknown Auth event received: {pdu.PduArgsCase}");
                    break;
            }
        }
    }
}
