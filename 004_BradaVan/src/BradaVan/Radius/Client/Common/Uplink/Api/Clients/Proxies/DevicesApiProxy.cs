/*
 * Client-side proxy for the Devices API: it re-raises the uplink session's connection events,
 * sends request PDUs and waits for the matching reply, sends one-way action PDUs, and dispatches
 * unsolicited server events to typed C# events. Every request method follows the same path: stamp
 * the request with the header from GetCommonReq, place it into an outgoing DevicesApiPdu through a
 * setter lambda given to PerformSyncServerRequest, then classify the reply. A top-level ErrorEvt
 * takes priority, then the expected inner response, and otherwise a synthetic "Internal protocol
 * error" is returned. Exceptions are turned into error responses instead of being rethrown, so
 * callers inspect the returned Common. Dispose unhooks the session handlers before the base class
 * is disposed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
  /// <summary>
  /// Typed over DevicesApiPdu, so every request, response, action and event on this API travels
  /// inside that one PDU type.
  /// </summary>
  public class DevicesApiProxy : ApiProxy<DevicesApiPdu>
  {
    /// <summary>
    /// One logger shared by all instances; each send, receive and error is logged with the PDU name
    /// so traffic can be traced.
    /// </summary>
    static readonly LogSource LS = LogSource.CreateDefault();

    /// <summary>
    /// Raised when the base class Session raises Connecting; the session's own sender and args are
    /// passed through unchanged.
    /// </summary>
    public event EventHandler Connecting;

    public event EventHandler Connected;

    public event EventHandler Disconnected;

    /// <summary>
    /// The base class is bound to ApiIds.Devices, which selects which PDUs the router delivers
    /// here. The handlers are attached once per instance and must be detached in Dispose.
    /// </summary>
    public DevicesApiProxy(ApiPduRouter router, ISessionProvider sidProvider)
      : base(router, ApiIds.Devices, sidProvider)
    {
      Session.Connecting += Session_Connecting;
      Session.Connected += Session_Connected;
      Session.Disconnected += Session_Disconnected;
    }

    void Session_Connecting(object sender, EventArgs e)
    {
      // The original sender (the session, not this proxy) is forwarded, so subscribers receive the
      // same sender a direct session subscriber would.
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
    /// Detaching before base.Dispose keeps the session from calling these handlers, or holding this
    /// proxy through them, after disposal.
    /// </summary>
    public override void Dispose()
    {
      Session.Connecting -= Session_Connecting;
      Session.Connected -= Session_Connected;
      Session.Disconnected -= Session_Disconnected;

      base.Dispose();
    }

    #region Req/Resp methods

    /// <summary>
    /// Returns an error response instead of throwing, whether the cause is a server error event, an
    /// unexpected reply, a timeout, cancellation or a send failure. Callers must check Common on
    /// the result.
    /// </summary>
    public async Task<DevicesGetAllDevicesResp> GetAllDevicesAsync(DevicesGetAllDevicesReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: GetAllDevicesReq");

        // The caller's request object is changed here, and any Common it already carried is
        // overwritten with the proxy's current header.
        request.Common = GetCommonReq();

        // The lambda only fills the request slot of the PDU built for this call. The base method
        // sends it and waits up to timeoutMs (5000 ms by default) or until ct is cancelled.
        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.GetAllDevicesReq = request, timeoutMs, ct);
        var resp = respPDU.GetAllDevicesResp;

        LS.WriteDebug("Recv: GetAllDevicesResp");

        // Checked before resp, so whenever the reply carries an ErrorEvt the caller gets an error
        // response built from its text, never the inner response.
        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new DevicesGetAllDevicesResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: GetAllDevicesResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        // Reached when the reply has neither an error event nor a GetAllDevicesResp, for example
        // when it carries a different PDU case.
        var errInternal = new DevicesGetAllDevicesResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: GetAllDevicesResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        // Timeouts, cancellation and transport errors from PerformSyncServerRequest, and failures
        // in GetCommonReq, all end here. GetMessageFromException supplies the text.
        var err = new DevicesGetAllDevicesResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: GetAllDevicesResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Reduces the result to a string: null when Common.Success is true, otherwise the
    /// ErrorMessage. This covers the server, protocol and exception errors built above.
    /// </summary>
    public async Task<string> GetAllDevicesAsyncStr(DevicesGetAllDevicesReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await GetAllDevicesAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }

    /// <summary>
    /// Same send and classification sequence as GetAllDevicesAsync, using the RegisterReq and
    /// RegisterResp slots of the PDU.
    /// </summary>
    public async Task<DevicesRegisterResp> RegisterAsync(DevicesRegisterReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: RegisterReq");

        request.Common = GetCommonReq();

        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.RegisterReq = request, timeoutMs, ct);
        var resp = respPDU.RegisterResp;

        LS.WriteDebug("Recv: RegisterResp");

        // A top-level error event again overrides any inner RegisterResp.
        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new DevicesRegisterResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: RegisterResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        var errInternal = new DevicesRegisterResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: RegisterResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        var err = new DevicesRegisterResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: RegisterResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Returns null on success, otherwise the error text from RegisterAsync.
    /// </summary>
    public async Task<string> RegisterAsyncStr(DevicesRegisterReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await RegisterAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }

    /// <summary>
    /// Uses the shared GenericResp type for its result. The DeregisterResp slot is still checked
    /// specifically, so a reply for another operation counts as a protocol error.
    /// </summary>
    public async Task<GenericResp> DeregisterAsync(DevicesDeregisterReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: DeregisterReq");

        request.Common = GetCommonReq();

        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.DeregisterReq = request, timeoutMs, ct);
        var resp = respPDU.DeregisterResp;

        LS.WriteDebug("Recv: DeregisterResp");

        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new GenericResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: DeregisterResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        var errInternal = new GenericResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: DeregisterResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        var err = new GenericResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: DeregisterResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Returns null on success, otherwise DeregisterAsync's error message.
    /// </summary>
    public async Task<string> DeregisterAsyncStr(DevicesDeregisterReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await DeregisterAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }

    /// <summary>
    /// Same pattern as the other request methods, using the CreateReq and CreateResp slots.
    /// </summary>
    public async Task<DevicesCreateResp> CreateAsync(DevicesCreateReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: CreateReq");

        request.Common = GetCommonReq();

        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.CreateReq = request, timeoutMs, ct);
        var resp = respPDU.CreateResp;

        LS.WriteDebug("Recv: CreateResp");

        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new DevicesCreateResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: CreateResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        var errInternal = new DevicesCreateResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: CreateResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        var err = new DevicesCreateResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: CreateResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Returns null on success, otherwise CreateAsync's error message.
    /// </summary>
    public async Task<string> CreateAsyncStr(DevicesCreateReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await CreateAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }

    /// <summary>
    /// Returns GenericResp, and only a reply whose DeleteResp slot is filled counts as success.
    /// </summary>
    public async Task<GenericResp> DeleteAsync(DevicesDeleteReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: DeleteReq");

        request.Common = GetCommonReq();

        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.DeleteReq = request, timeoutMs, ct);
        var resp = respPDU.DeleteResp;

        LS.WriteDebug("Recv: DeleteResp");

        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new GenericResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: DeleteResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        var errInternal = new GenericResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: DeleteResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        var err = new GenericResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: DeleteResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Returns null on success, otherwise DeleteAsync's error message.
    /// </summary>
    public async Task<string> DeleteAsyncStr(DevicesDeleteReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await DeleteAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }

    /// <summary>
    /// Same pattern as the other request methods, using UpdateReq and UpdateResp and returning
    /// GenericResp.
    /// </summary>
    public async Task<GenericResp> UpdateAsync(DevicesUpdateReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: UpdateReq");

        request.Common = GetCommonReq();

        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.UpdateReq = request, timeoutMs, ct);
        var resp = respPDU.UpdateResp;

        LS.WriteDebug("Recv: UpdateResp");

        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new GenericResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: UpdateResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        var errInternal = new GenericResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: UpdateResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        var err = new GenericResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: UpdateResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Returns null on success, otherwise UpdateAsync's error message.
    /// </summary>
    public async Task<string> UpdateAsyncStr(DevicesUpdateReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await UpdateAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }

    /// <summary>
    /// Same pattern as the other request methods, using the GetDefaultProfileItemsReq and
    /// GetDefaultProfileItemsResp slots.
    /// </summary>
    public async Task<DevicesGetDefaultProfileItemsResp> GetDefaultProfileItemsAsync(DevicesGetDefaultProfileItemsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      try
      {
        LS.WriteDebug("Send: GetDefaultProfileItemsReq");

        request.Common = GetCommonReq();

        DevicesApiPdu respPDU = await PerformSyncServerRequest((pdu) => pdu.GetDefaultProfileItemsReq = request, timeoutMs, ct);
        var resp = respPDU.GetDefaultProfileItemsResp;

        LS.WriteDebug("Recv: GetDefaultProfileItemsResp");

        if (respPDU.ErrorEvt != null)
        {
          // check for a top-level (uplink) error event
          string msg = "Server error: " + respPDU.ErrorEvt.ErrorText;
          var err = new DevicesGetDefaultProfileItemsResp();
          err.Common = new CommonResp { ErrorMessage = msg };
          LS.WriteError("Err: GetDefaultProfileItemsResp : " + msg);
          return err;
        }

        if (resp != null)
        {
          return resp;
        }

        var errInternal = new DevicesGetDefaultProfileItemsResp();
        errInternal.Common = new CommonResp { ErrorMessage = "Internal protocol error" };
        LS.WriteError("Err: GetDefaultProfileItemsResp : No inner PDU found!");
        return errInternal;
      }
      catch (Exception ex)
      {
        var err = new DevicesGetDefaultProfileItemsResp { Common = new CommonResp { ErrorMessage = GetMessageFromException(ex) } };
        LS.WriteError("Err: GetDefaultProfileItemsResp : " + err.Common.ErrorMessage);
        return err;
      }
    }

    /// <summary>
    /// Returns null on success, otherwise GetDefaultProfileItemsAsync's error message.
    /// </summary>
    public async Task<string> GetDefaultProfileItemsAsyncStr(DevicesGetDefaultProfileItemsReq request, CancellationToken ct = default(CancellationToken), int timeoutMs = 5000)
    {
      var res = await GetDefaultProfileItemsAsync(request, ct, timeoutMs);
      return res.Common.Success ? null : res.Common.ErrorMessage;
    }
    #endregion




    #region Action methods

    /// <summary>
    /// One-way send: nothing is awaited or returned, and unlike the request methods there is no
    /// try/catch, so an exception from GetCommonReq or PerformAction reaches the caller.
    /// </summary>
    public void UpdateCi(DevicesUpdateCiAction action)
    {
      // Like the request methods, this overwrites the caller's action header with the proxy's
      // current one.
      action.Common = GetCommonReq();
      PerformAction((pdu) => pdu.UpdateCiAction = action);
    }
    #endregion


    #region Server event handling


    /// <summary>
    /// Raised from ProcessUnsolicitedEvent with this proxy as sender and the event payload as args.
    /// </summary>
    public event EventHandler<DevicesDeviceUpdatedEvt> DeviceUpdated;

    public event EventHandler<DevicesCiUpdatedEvt> CiUpdated;

    /// <summary>
    /// The switch runs on the PDU's oneof case, and subscriber handlers run inside this call.
    /// Because the method is async void, the caller cannot await the session reset below.
    /// </summary>
    protected async override void ProcessUnsolicitedEvent(DevicesApiPdu pdu)
    {
      switch (pdu.PduArgsCase)
      {
        case DevicesApiPdu.PduArgsOneofCase.DeviceUpdatedEvt:
          DeviceUpdated?.Invoke(this, pdu.DeviceUpdatedEvt);
          break;
        case DevicesApiPdu.PduArgsOneofCase.CiUpdatedEvt:
          CiUpdated?.Invoke(this, pdu.CiUpdatedEvt);
          break;
        case DevicesApiPdu.PduArgsOneofCase.ErrorEvt:
          // Unsolicited server errors are only logged; no event is raised for them.
          LS.WriteError(@"Server error: " + pdu.ErrorEvt.ErrorText);
          break;
        case DevicesApiPdu.PduArgsOneofCase.NoSessionEvt:
          LS.WriteError(@"Server returned an 'invalid session id' error. re-authenticating...");
          // A server report of an invalid session triggers ResetSession, which the log message
          // describes as re-authentication; the switch exits only after it completes.
          await ResetSession();
          break;
        default:
          // Any other case, including response cases or an empty PDU arriving without a pending
          // request, is logged and otherwise ignored.
          LS.WriteError("Unknown Devices event received: " + pdu.PduArgsCase);
          break;
      }
    }
    #endregion
  }
}
