/*
 * Keeps a user logged on to the server over the Auth API. Start runs Execute on the thread pool
 * and waits until the first logon attempt decides success. Execute then loops: it sends
 * keep-alives at half the session timeout and, once a logon has succeeded, logs on again after any
 * failure. SessionInfo from the last successful logon supplies Sid, user, profile and license data
 * to the AuthApiProxy, the Ssi node and callers. Stop logs off and cancels the loop; Reset, which
 * the proxy calls on a no-session event, runs Stop and then Start.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Network;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Common.Ssi;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
    /// <summary>
    /// Logon settings. The RadiusSession constructor replaces ClientId. SessionTimeoutS sets the
    /// keep-alive timing: with 10, Execute waits 5000 ms between keep-alives and allows 5000 ms for
    /// each reply.
    /// </summary>
    public class RadiusSessionConfig
    {
        public bool UseMulticast;
        public string ClientId = "N/S";
        public string PreferredMediaAddress = "rtptcp://0.0.0.0";
        public string UserAgentName = "unspecified";
        public int SessionTimeoutS = 10;
    }


    public class RadiusSession : ISessionProvider, IUserIdProvider, ISsiObject, INotifyPropertyChanged
    {
        //------------------------------------------------------
        // ISsiObject
        //------------------------------------------------------
        public string DisplayName => "Radius Session";

        /// <summary>
        /// Attributes are lambdas read when the node is queried, so they show current values.
        /// SessionInfo is tested only once, here, so the profile, license and USID attributes are
        /// added only if a logon had succeeded when the node was filled.
        /// </summary>
        public void FillSsiNode(ISsiNode node)
        {
            node.AddAttribute("Logon User ID", () => _logonUserId);
            node.AddAttribute("Logon User Name", () => LogonUserName);
            node.AddAttribute("User ID", () => UserId);
            node.AddAttribute("Sid", () => Sid);
            node.AddAttribute("Is Started", () => IsStarted);
            node.AddAttribute("Is Connected", () => IsConnected);
            node.AddAttribute("Last Error", () => LastError);

            if (SessionInfo != null)
            {
                node.AddAttribute("Active User Profile", () => SessionInfo.ActiveUserProfile.DisplayName ?? "N/A");
                node.AddAttribute("License Info", () => SessionInfo.LicenseInfo);
                node.AddAttribute("USID", () => SessionInfo.MyUsid);
            }
        }

        public Guid SsiObjectId { get; } = Guid.NewGuid();
        //------------------------------------------------------



        private const int DefaultReconnectWaitTimeMs = 2500;
        private static readonly LogSource LS = LogSource.CreateDefault();

        //..........................................................

        public event EventHandler Connecting;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        //..........................................................

        public ApiPduRouter Router { get; }

        private TaskCompletionSource<bool> _startupDoneTcs;
        private string _logonUserId;
        private string _logonPassword;
        private CancellationTokenSource _cts;
        private Task _task;
        private readonly AuthApiProxy _proxy;
        private readonly RadiusSessionConfig _config;
        private readonly ITransportLayerClient _tlc;


        //..........................................................

        public RadiusSession(RadiusSessionConfig config, ApiPduRouter router, ITransportLayerClient tlc)
        {
            Router = router;
            _config = config;
            // Writes a fresh id into the caller's config object, replacing any ClientId set there.
            _config.ClientId = "radiusApp-" + Guid.NewGuid();
            _tlc = tlc;
            // The proxy uses this session as its provider: it reads Sid from here, forwards this
            // session's connection events, and calls Reset on a no-session event.
            _proxy = new AuthApiProxy(router, this);
        }

        /// <summary>
        /// Resolves once Execute reports the first logon attempt: true after a successful logon,
        /// false after a failed one, in which case the loop has already returned. The credentials
        /// are kept for reconnects and for Reset.
        /// </summary>
        public async Task<bool> Start(string logonUserId, string logonPassword)
        {
            _logonUserId = logonUserId;
            _logonPassword = logonPassword;

            if (IsStarted) throw new InvalidOperationException("Session already started");

            _cts = new CancellationTokenSource();
            _startupDoneTcs = new TaskCompletionSource<bool>();
            _task = Task.Run(async () => await Execute(_cts.Token), _cts.Token);
            IsStarted = await _startupDoneTcs.Task;
            return IsStarted;
        }

        /// <summary>
        /// The logoff uses the session token, so it is sent before _cts is cancelled. The loop then
        /// gets up to 2000 ms to finish, and Stop continues either way.
        /// </summary>
        public async Task Stop()
        {
            if (!IsStarted) return;

            // notify server that we are stopping
            try
            {
                await _proxy.LogoffAsync(new AuthLogoffReq(), _cts.Token);
                _cts.Cancel();
                _task.Wait(2000);
                Disconnected?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                LS.WriteException(e);
            }

            // Both flags are cleared even when the try block threw, so Start can run again;
            // Disconnected is raised only when it did not throw.
            IsConnected = false;
            IsStarted = false;
        }

        /// <summary>
        /// Start's result is discarded. If the new first logon fails, IsStarted stays false and the
        /// loop has ended.
        /// </summary>
        public async Task Reset()
        {   
            await Stop();
            await Start(_logonUserId, _logonPassword);
        }

        /// <summary>
        /// Expects a logged-on session. SessionInfo is null between logon attempts. A refused
        /// switch keeps the active profile.
        /// </summary>
        public async Task SwitchProfile(UserProfileId profileId)
        {
            var req = new SwitchUserProfileReq { UserProfileId = profileId.InternalId };
            SwitchUserProfileResp resp = await _proxy.SwitchUserProfileAsync(req);
            if (!resp.Common.Success)
            {
                LastError = resp.Common.ErrorMessage;
                LS.WriteError("Switching user profile failed: " + LastError);
                return;
            }
            // On success, the server's active profile replaces the one in SessionInfo, which
            // UserProfileId and the Ssi node read.
            SessionInfo.ActiveUserProfile = resp.ActiveUserProfile;
        }

        public async Task Execute(CancellationToken ct)
        {
            // Stays true until the first successful logon. While it is true, a failed attempt
            // completes _startupDoneTcs with false and ends the loop; after that, failures lead to
            // a wait and a retry.
            var firstConnectionAttempt = true;
            Connecting?.Invoke(this, EventArgs.Empty);

            while (!ct.IsCancellationRequested)
            {
                // Cleared before each attempt, so Sid and the other SessionInfo-based properties
                // show their fallbacks while logging on.
                SessionInfo = null;
                LS.WriteNormal($"Logging on user {_logonUserId}...");

                try
                {
                    var req = new AuthLogonReq()
                    {
                        LogonId = _logonUserId,
                        Password = _logonPassword,
                        ClientId = _config.ClientId,
                        UseMulticast = _config.UseMulticast,
                        UserAgentName = _config.UserAgentName,
                        UserAgentPreferredMediaAddress = _config.PreferredMediaAddress,
                        UserAgentVersion = BradaVan.Global.Tools.BradaVanVersion.GetCompactVersionString(Assembly.GetExecutingAssembly()),
                        ServerIp = _tlc.ServerIp
                    };

                    // Logon gets 20000 ms. LogonAsync catches every exception, so a timeout or
                    // cancellation comes back as a failed response and is rethrown below as an
                    // AuthenticationException.
                    var authLogonResp = await _proxy.LogonAsync(req, ct, 20000);
                    if (authLogonResp.Common.Success)
                    {
                        SessionInfo = authLogonResp.SessionInfo;

                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LogonUserName)));

                        LS.WriteNormal("Successfully logged on.");
                        IsConnected = true;
                        Connected?.Invoke(this, EventArgs.Empty);
                        if (firstConnectionAttempt) _startupDoneTcs.SetResult(true);
                        firstConnectionAttempt = false;
                    }
                    else
                    {
                        // A refused logon is thrown so that it shares the catch and reconnect path
                        // below.
                        throw new AuthenticationException("Authentication error: " + authLogonResp.Common.ErrorMessage);
                    }


                    // normal work / keep alive
                    while (!ct.IsCancellationRequested)
                    {
                        // SessionTimeoutS * 500 is half the timeout in milliseconds: 10 s gives a
                        // 5000 ms pause and a 5000 ms keep-alive timeout. Cancelling during the
                        // delay throws OperationCanceledException, which is caught below.
                        await Task.Delay(_config.SessionTimeoutS * 500, ct);
                        var errMsg = await _proxy.KeepAliveAsyncStr(new GenericReq(), ct, _config.SessionTimeoutS * 500);
                        // KeepAliveAsyncStr returns null on success; any text ends the inner loop
                        // and leads to a new logon.
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            LastError = errMsg;
                            LS.WriteError("Keep Alive failed: " + LastError);
                            break;
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    LastError = "Disconnected";
                    // A cancellation not caused by this token falls through to the reconnect
                    // logic.
                    if (ct.IsCancellationRequested) return;
                }
                catch (TimeoutException)
                {
                    LastError = "Timeout occurred";
                    LS.WriteError(LastError);
                }
                catch (AuthenticationException e)
                {
                    LastError = e.Message;
                    LS.WriteError(LastError);
                }
                catch (TransportLayerException e)
                {
                    LastError = e.Message;
                    LS.WriteError(LastError);
                }
                catch (Exception e)
                {
                    LastError = e.Message;
                    LS.WriteException(e);
                }


                // reconnect
                IsConnected = false;
                try
                {
                    if (firstConnectionAttempt)
                    {
                        _startupDoneTcs.SetResult(false);
                        return;
                    }
                    else
                    {
                        if (ct.IsCancellationRequested) return;
                        LS.WriteNormal("Waiting...");
                        Connecting?.Invoke(this, EventArgs.Empty);
                        // Cancellation during this 2500 ms wait is caught below, and the loop
                        // condition then ends Execute.
                        await Task.Delay(DefaultReconnectWaitTimeMs, ct);
                    }
                }
                catch (OperationCanceledException)
                {
                    // ignore
                }
            }
        }

        public async Task<GenericResp> LegacyUpload(AuthUploadReq request)
        {
            // Uses no cancellation token and a 30000 ms timeout; errors come back in the
            // response's Common.
            return await _proxy.UploadAsync(request, CancellationToken.None, 30000);
        }

        //........................................................

        public string Sid => SessionInfo?.Sid ?? "N/A";

        public string LogonUserName => SessionInfo?.UserDisplayName ?? $"<?>";

        /// <summary>
        /// Null before the first logon and during each logon attempt. The derived properties then
        /// give "N/A", "&lt;?&gt;", user id 0 and profile id 0.
        /// </summary>
        public AuthSessionInfo SessionInfo { get; private set; }

        public UserId UserId => SessionInfo == null ? new UserId(0) : new UserId(SessionInfo.UserId);

        public UserProfileId UserProfileId => new UserProfileId(SessionInfo?.ActiveUserProfile?.UserProfileId ?? 0);

        //........................................................

        public bool IsStarted { get; private set; }
        public bool IsConnected { get; private set; }

        public string LastError { get; private set; }

        /// <summary>
        /// Raised only for LogonUserName, after each successful logon.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
