/*
 * Wraps the user-manager API in typed async calls and events. Each request method fills in the
 * request's common data from the base class and places the request in one field of a
 * UsermanagerApiPdu. It then awaits the base class's request/response exchange and turns a server
 * ErrorEvt, a reply without the expected inner response, or a thrown exception into a response
 * whose Common.ErrorMessage carries the reason. Each request method has a Str twin that reduces
 * the result to null or an error string. Session connection events are re-raised from this proxy,
 * and server-pushed PDUs are sent on to typed events or trigger a session reset.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;


namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
    /// <summary>
    /// Closes ApiProxy over UsermanagerApiPdu, so every exchange sent and every pushed PDU handled
    /// below uses that PDU type with one of its argument cases set.
    /// </summary>
    public class UsermanagerApiProxy : ApiProxy<UsermanagerApiPdu>
    {
        /// <summary>
        /// Static, so one log source is shared by every proxy instance; all Send, Recv and Err
        /// lines below go through it.
        /// </summary>
        static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Raised with the Session as sender, not this proxy, because the forwarders below pass the
        /// original sender and arguments through unchanged.
        /// </summary>
        public event EventHandler Connecting;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        /// <summary>
        /// Hands the router, ApiIds.Usermanager and the session provider to the base, then
        /// subscribes to the base's Session at once, so connection changes are forwarded from
        /// construction until Dispose.
        /// </summary>
        public UsermanagerApiProxy(ApiPduRouter router, ISessionProvider sidProvider) : base(router, ApiIds.Usermanager, sidProvider)
        {

            // Each handler attached here must be removed in Dispose; otherwise the Session keeps a
            // reference to this proxy and keeps forwarding events to it after disposal.
            Session.Connecting += Session_Connecting;
            Session.Connected += Session_Connected;
            Session.Disconnected += Session_Disconnected;
        }

        void Session_Connecting(object sender, EventArgs e)
        {
            // The null-conditional invoke means that with no subscribers the Session event is
            // dropped without error.
            Connecting?.Invoke(sender, e);
        }
        void Session_Connected(object sender, EventArgs e)
        {
            Connected?.Invoke(sender, e);
        }
        void Session_Disconnected(object sender, EventArgs e)
        {
            Disconnected?.Invoke(sender, e);
        }

        /// <summary>
        /// Detaches the three Session handlers, one for each subscription in the constructor,
        /// before the base Dispose runs. Removing a handler that is no longer attached is harmless
        /// for .NET events, so this part tolerates a repeated call.
        /// </summary>
        public override void Dispose()
        {
            Session.Connecting -= Session_Connecting;
            Session.Connected -= Session_Connected;
            Session.Disconnected -= Session_Disconnected;
            
            base.Dispose();
        }

        /// <summary>
        /// Returns the server's own UsermanagerGetAllUsersResp on success. On every failure path it
        /// returns a newly built one whose Common holds only an ErrorMessage, so callers inspect
        /// Common instead of catching exceptions.
        /// </summary>
        public async Task<UsermanagerGetAllUsersResp> GetAllUsersAsync(UsermanagerGetAllUsersReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                // Logged before the request is touched, so a Send line appears even when the next
                // line fails, for example on a null request.
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.GetAllUsersReq)}");
                // Overwrites any Common the caller filled in. A null request throws
                // NullReferenceException here, and the catch below turns it into an error
                // response.
                request.Common = GetCommonReq();
                // The lambda sets only GetAllUsersReq on the outgoing PDU. timeoutMs (5000 by
                // default) and ct go to the base exchange unchanged, and the awaited reply PDU is
                // p.
                var p = await PerformSyncServerRequest(x => { x.GetAllUsersReq = request; }, timeoutMs, ct);

                var pdu = p.GetAllUsersResp;

                // Written for every reply, including the error replies handled next, so a Recv
                // line alone does not mean success.
                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.GetAllUsersResp)}");

                // Checked before the inner response, so a server error wins even if a
                // GetAllUsersResp is also present; with ErrorText "denied", the caller gets
                // ErrorMessage "Server error: denied".
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new UsermanagerGetAllUsersResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.GetAllUsersResp)} : {msg}");
                    return resp;
                }

                // Covers a reply that is neither an error nor the expected response; the caller
                // gets the fixed text "Internal protocol error" while the log gets the more
                // specific note.
                if (pdu == null)
                {
                    var resp = new UsermanagerGetAllUsersResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.GetAllUsersResp)} : No inner PDU found!");
                    return resp;
                }

                // The server's response object is returned as it came, with whatever Common the
                // server set.
                return pdu;
            }
            catch (Exception E)
            {
                // Any exception from the steps above, including one thrown by the awaited
                // exchange, ends here; its text comes from the base helper
                // GetMessageFromException, and the method returns normally instead of rethrowing.
                var resp = new UsermanagerGetAllUsersResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.GetAllUsersResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Reduces the result to a string: null when Common.Success is true, otherwise
        /// Common.ErrorMessage, so a caller tests the result against null. The user list in the
        /// response is discarded, so this form only reports whether the call worked.
        /// </summary>
        public async Task<string> GetAllUsersAsyncStr(UsermanagerGetAllUsersReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await GetAllUsersAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Follows the same exchange pattern as GetAllUsersAsync, but the reply type is
        /// GenericResp, shared by all the create, delete, update and rename calls below, so the
        /// error responses built here are GenericResp too.
        /// </summary>
        public async Task<GenericResp> CreateUserAsync(UsermanagerCreateUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.CreateUserReq)}");
                request.Common = GetCommonReq();
                // Only CreateUserReq is set on the outgoing PDU; the reply is expected in
                // CreateUserResp.
                var p = await PerformSyncServerRequest(x => { x.CreateUserReq = request; }, timeoutMs, ct);

                var pdu = p.CreateUserResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.CreateUserResp)}");

                // A server ErrorEvt takes precedence over any CreateUserResp carried in the same
                // reply.
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserResp)} : {msg}");
                    return resp;
                }

                // The reply carried no CreateUserResp and no error, so the exchange answered with
                // some other case.
                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                // A null request fails at the Common assignment and comes back through here as an
                // ErrorMessage, not as an exception.
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null means success; any other value is the error text from one of the three failure
        /// paths or from the server's own Common.
        /// </summary>
        public async Task<string> CreateUserAsyncStr(UsermanagerCreateUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await CreateUserAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Mirrors CreateUserAsync with DeleteUserReq and DeleteUserResp; a server ErrorEvt, a
        /// missing DeleteUserResp and a thrown exception each yield a GenericResp with only
        /// ErrorMessage set.
        /// </summary>
        public async Task<GenericResp> DeleteUserAsync(UsermanagerDeleteUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.DeleteUserReq)}");
                // Replaces any caller-supplied Common with the base's common request data at the
                // time of sending.
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.DeleteUserReq = request; }, timeoutMs, ct);

                var pdu = p.DeleteUserResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.DeleteUserResp)}");

                // With ErrorText "not found", the returned ErrorMessage reads "Server error: not
                // found".
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserResp)} : {msg}");
                    return resp;
                }

                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                // Errors raised while sending or waiting reach the caller only as this message and
                // the Err log line.
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Awaits DeleteUserAsync and keeps only the error text, or null on success.
        /// </summary>
        public async Task<string> DeleteUserAsyncStr(UsermanagerDeleteUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await DeleteUserAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Same pattern, with the request in UpdateUserReq and the result in UpdateUserResp; the
        /// timeout and cancellation token are passed straight to the base exchange.
        /// </summary>
        public async Task<GenericResp> UpdateUserAsync(UsermanagerUpdateUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.UpdateUserReq)}");
                request.Common = GetCommonReq();
                // The awaited reply p is inspected for ErrorEvt first and for UpdateUserResp
                // second.
                var p = await PerformSyncServerRequest(x => { x.UpdateUserReq = request; }, timeoutMs, ct);

                var pdu = p.UpdateUserResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.UpdateUserResp)}");

                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserResp)} : {msg}");
                    return resp;
                }

                // Reached only when no ErrorEvt was present, so the log note distinguishes a
                // missing response from a server-side error.
                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// A null result means the update succeeded; otherwise the string is the ErrorMessage from
        /// UpdateUserAsync.
        /// </summary>
        public async Task<string> UpdateUserAsyncStr(UsermanagerUpdateUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await UpdateUserAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends RenameUserReq and returns RenameUserResp. Like the other calls, it never throws
        /// from inside the try; all failures become a GenericResp with ErrorMessage.
        /// </summary>
        public async Task<GenericResp> RenameUserAsync(UsermanagerRenameUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.RenameUserReq)}");
                request.Common = GetCommonReq();
                // Only RenameUserReq is set on the outgoing PDU for this exchange.
                var p = await PerformSyncServerRequest(x => { x.RenameUserReq = request; }, timeoutMs, ct);

                var pdu = p.RenameUserResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.RenameUserResp)}");

                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserResp)} : {msg}");
                    return resp;
                }

                // A reply without RenameUserResp maps to "Internal protocol error" for the caller.
                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null on success, otherwise the rename's error text.
        /// </summary>
        public async Task<string> RenameUserAsyncStr(UsermanagerRenameUserReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await RenameUserAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Group variant of CreateUserAsync: CreateUserGroupReq goes out and CreateUserGroupResp is
        /// expected back, with the same error mapping.
        /// </summary>
        public async Task<GenericResp> CreateUserGroupAsync(UsermanagerCreateUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.CreateUserGroupReq)}");
                // Common is taken from the base at send time, overwriting what the caller set.
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.CreateUserGroupReq = request; }, timeoutMs, ct);

                var pdu = p.CreateUserGroupResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.CreateUserGroupResp)}");

                // A server error wins over any CreateUserGroupResp in the same reply.
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserGroupResp)} : {msg}");
                    return resp;
                }

                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserGroupResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserGroupResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Turns CreateUserGroupAsync's result into null on success or its ErrorMessage.
        /// </summary>
        public async Task<string> CreateUserGroupAsyncStr(UsermanagerCreateUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await CreateUserGroupAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends DeleteUserGroupReq and expects DeleteUserGroupResp; the failure cases and their
        /// messages match the other calls.
        /// </summary>
        public async Task<GenericResp> DeleteUserGroupAsync(UsermanagerDeleteUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.DeleteUserGroupReq)}");
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.DeleteUserGroupReq = request; }, timeoutMs, ct);

                var pdu = p.DeleteUserGroupResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.DeleteUserGroupResp)}");

                // ErrorEvt text is prefixed with "Server error: " before reaching the caller and
                // the log.
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserGroupResp)} : {msg}");
                    return resp;
                }

                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserGroupResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                // Exceptions, including ones from the exchange itself, are reported through
                // ErrorMessage only.
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserGroupResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null means the group was deleted without a reported error.
        /// </summary>
        public async Task<string> DeleteUserGroupAsyncStr(UsermanagerDeleteUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await DeleteUserGroupAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends UpdateUserGroupReq and expects UpdateUserGroupResp; a null request is reported
        /// through ErrorMessage, not thrown.
        /// </summary>
        public async Task<GenericResp> UpdateUserGroupAsync(UsermanagerUpdateUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.UpdateUserGroupReq)}");
                request.Common = GetCommonReq();
                // Default timeout is 5000 ms unless the caller passes another value.
                var p = await PerformSyncServerRequest(x => { x.UpdateUserGroupReq = request; }, timeoutMs, ct);

                var pdu = p.UpdateUserGroupResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.UpdateUserGroupResp)}");

                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserGroupResp)} : {msg}");
                    return resp;
                }

                // The log names the missing UpdateUserGroupResp while the caller sees only the
                // generic protocol error text.
                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserGroupResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserGroupResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null on success, otherwise UpdateUserGroupAsync's error text.
        /// </summary>
        public async Task<string> UpdateUserGroupAsyncStr(UsermanagerUpdateUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await UpdateUserGroupAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends RenameUserGroupReq and expects RenameUserGroupResp, with the same three failure
        /// paths as the other calls.
        /// </summary>
        public async Task<GenericResp> RenameUserGroupAsync(UsermanagerRenameUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.RenameUserGroupReq)}");
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.RenameUserGroupReq = request; }, timeoutMs, ct);

                var pdu = p.RenameUserGroupResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.RenameUserGroupResp)}");

                // A server error in the reply overrides any RenameUserGroupResp present.
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserGroupResp)} : {msg}");
                    return resp;
                }

                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserGroupResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserGroupResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Reduces RenameUserGroupAsync's result to null or an error string.
        /// </summary>
        public async Task<string> RenameUserGroupAsyncStr(UsermanagerRenameUserGroupReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await RenameUserGroupAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Profile variant of the create call: CreateUserProfileReq out, CreateUserProfileResp
        /// back, GenericResp either way.
        /// </summary>
        public async Task<GenericResp> CreateUserProfileAsync(UsermanagerCreateUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.CreateUserProfileReq)}");
                request.Common = GetCommonReq();
                // Only CreateUserProfileReq is set on the outgoing PDU.
                var p = await PerformSyncServerRequest(x => { x.CreateUserProfileReq = request; }, timeoutMs, ct);

                var pdu = p.CreateUserProfileResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.CreateUserProfileResp)}");

                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserProfileResp)} : {msg}");
                    return resp;
                }

                // A reply without CreateUserProfileResp and without ErrorEvt is treated as a
                // protocol error.
                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserProfileResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.CreateUserProfileResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null on success; otherwise the text from CreateUserProfileAsync.
        /// </summary>
        public async Task<string> CreateUserProfileAsyncStr(UsermanagerCreateUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await CreateUserProfileAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends DeleteUserProfileReq and expects DeleteUserProfileResp; all failures come back as
        /// a GenericResp with ErrorMessage set.
        /// </summary>
        public async Task<GenericResp> DeleteUserProfileAsync(UsermanagerDeleteUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.DeleteUserProfileReq)}");
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.DeleteUserProfileReq = request; }, timeoutMs, ct);

                var pdu = p.DeleteUserProfileResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.DeleteUserProfileResp)}");

                // The server's ErrorText is prefixed with "Server error: " before it reaches the
                // caller.
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserProfileResp)} : {msg}");
                    return resp;
                }

                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserProfileResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.DeleteUserProfileResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null means the profile deletion reported no error.
        /// </summary>
        public async Task<string> DeleteUserProfileAsyncStr(UsermanagerDeleteUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await DeleteUserProfileAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends UpdateUserProfileReq and expects UpdateUserProfileResp, with the same error
        /// mapping as the other calls.
        /// </summary>
        public async Task<GenericResp> UpdateUserProfileAsync(UsermanagerUpdateUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.UpdateUserProfileReq)}");
                // Common is overwritten here, so callers need not fill it in.
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.UpdateUserProfileReq = request; }, timeoutMs, ct);

                var pdu = p.UpdateUserProfileResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.UpdateUserProfileResp)}");

                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserProfileResp)} : {msg}");
                    return resp;
                }

                // A missing UpdateUserProfileResp is logged specifically but reported to the
                // caller as "Internal protocol error".
                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserProfileResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.UpdateUserProfileResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null on success, otherwise UpdateUserProfileAsync's ErrorMessage.
        /// </summary>
        public async Task<string> UpdateUserProfileAsyncStr(UsermanagerUpdateUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await UpdateUserProfileAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


        /// <summary>
        /// Sends RenameUserProfileReq and expects RenameUserProfileResp; the last of the request
        /// pairs, handled the same way as the others.
        /// </summary>
        public async Task<GenericResp> RenameUserProfileAsync(UsermanagerRenameUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            try
            {
                LS.WriteDebug($"Send: {nameof(UsermanagerApiPdu.RenameUserProfileReq)}");
                request.Common = GetCommonReq();
                var p = await PerformSyncServerRequest(x => { x.RenameUserProfileReq = request; }, timeoutMs, ct);

                var pdu = p.RenameUserProfileResp;

                LS.WriteDebug($"Recv: {nameof(UsermanagerApiPdu.RenameUserProfileResp)}");

                // Server errors take precedence over a present RenameUserProfileResp.
                if (p.ErrorEvt != null)
                {
                    var msg = $"Server error: {p.ErrorEvt.ErrorText}";
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = msg };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserProfileResp)} : {msg}");
                    return resp;
                }

                if (pdu == null)
                {
                    var resp = new GenericResp();
                    resp.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
                    LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserProfileResp)} : No inner PDU found!");
                    return resp;
                }

                return pdu;
            }
            catch (Exception E)
            {
                // Any exception becomes the ErrorMessage text; the method then returns normally.
                var resp = new GenericResp() { Common = new CommonResp { ErrorMessage = GetMessageFromException(E) } };
                LS.WriteError($"Err: {nameof(UsermanagerApiPdu.RenameUserProfileResp)} : {resp.Common.ErrorMessage}");
                return resp;
            }
        }

        /// <summary>
        /// Null means the rename succeeded; otherwise the string is the error text.
        /// </summary>
        public async Task<string> RenameUserProfileAsyncStr(UsermanagerRenameUserProfileReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
        {
            var resp = await RenameUserProfileAsync(request, ct, timeoutMs);
            return resp.Common.Success ? null : resp.Common.ErrorMessage;
        }


    // # EVENTS
        public event EventHandler<UsermanagerUserUpdatedEvt> UserUpdated;
        /// <summary>
        /// Unlike the connection events, these three pass this proxy as sender and the event
        /// message taken from the PDU as arguments.
        /// </summary>
        public event EventHandler<UsermanagerUserGroupUpdatedEvt> UserGroupUpdated;
        public event EventHandler<UsermanagerUserProfileUpdatedEvt> UserProfileUpdated;

        /// <summary>
        /// Dispatches a server-pushed PDU on its case. Being async void, it cannot be awaited by
        /// its caller: in the NoSessionEvt case control returns to the caller at the await while
        /// ResetSession runs on, and an exception from ResetSession is not returned to that caller.
        /// </summary>
        protected override async void ProcessUnsolicitedEvent(UsermanagerApiPdu pdu)
        {
            switch (pdu.PduArgsCase)
            {
                case UsermanagerApiPdu.PduArgsOneofCase.UserUpdatedEvt:
                    // Handlers run synchronously on the thread executing this method; with no
                    // subscribers the payload is dropped.
                    UserUpdated?.Invoke(this, pdu.UserUpdatedEvt);
                    break;

                case UsermanagerApiPdu.PduArgsOneofCase.UserGroupUpdatedEvt:
                    UserGroupUpdated?.Invoke(this, pdu.UserGroupUpdatedEvt);
                    break;

                case UsermanagerApiPdu.PduArgsOneofCase.UserProfileUpdatedEvt:
                    UserProfileUpdated?.Invoke(this, pdu.UserProfileUpdatedEvt);
                    break;

                case UsermanagerApiPdu.PduArgsOneofCase.ErrorEvt:
                    // Only logged; no event is raised for a server error that arrives outside a
                    // request.
                    LS.WriteError($"Server error: {pdu.ErrorEvt.ErrorText}");
                    break;

                case UsermanagerApiPdu.PduArgsOneofCase.NoSessionEvt:
                    LS.WriteError($"Server returned an 'invalid session id' error. re-authenticating...");
                    // Awaited so the break runs only after the reset completes; this method does
                    // not hold back requests sent in the meantime.
                    await ResetSession();
                    break;

                default:
                    // Any other case, including a response case that arrives here, is logged by
                    // its case name and otherwise ignored.
                    LS.WriteError($"Unknown Usermanager event received: {pdu.PduArgsCase}");
                    break;
            }
        }
    }
}
