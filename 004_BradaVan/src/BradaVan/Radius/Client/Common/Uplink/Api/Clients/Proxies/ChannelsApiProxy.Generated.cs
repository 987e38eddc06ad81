/*
 * Gives client code one awaitable, typed call for each Channels operation, and turns server-pushed
 * PDUs into .NET events. Each request method puts the common header from GetCommonReq on the
 * caller's request. It hands the base class's PerformSyncServerRequest a lambda that places the
 * request in the outgoing ChannelsApiPdu. It then reduces the reply to one typed response. A
 * server error, a missing inner response or a thrown exception each come back as a response with
 * Common.ErrorMessage filled in, not as an exception. Each Str twin reduces that response to null
 * or error text. Pushed PDUs go through ProcessUnsolicitedEvent, and Session's connection events
 * are re-raised here until Dispose unhooks them.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies
{
	public class ChannelsApiProxy : ApiProxy<ChannelsApiPdu>
	{
		/// <summary>
		/// One log source shared by every instance. Each request method writes a debug line when it
		/// sends and when it receives, and an error line on each failure path.
		/// </summary>
		private static readonly BradaVan.Global.Tools.LogSource LS = BradaVan.Global.Tools.LogSource.CreateDefault();

		/// <summary>
		/// Relays of the base Session's events. Subscribers get the sender that Session passed, not
		/// this proxy, and the same EventArgs instance.
		/// </summary>
		public event EventHandler Connecting;
		public event EventHandler Connected;
		public event EventHandler Disconnected;

		/// <summary>
		/// The base gets the router, the Channels API id and the session provider. Session is read
		/// here after the base constructor has run, to hook the three events that the handlers
		/// below forward.
		/// </summary>
		public ChannelsApiProxy(ApiPduRouter router, ISessionProvider sidProvider) : base(router, ApiIds.Channels,sidProvider)
		{
			Session.Connecting += Session_Connecting;
			Session.Connected += Session_Connected;
			Session.Disconnected += Session_Disconnected;
		}

		/// <summary>
		/// The three handlers only forward. With the null-conditional invoke, an event with no
		/// subscribers is simply skipped.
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

		/// <summary>
		/// Unhooks the handlers before base.Dispose. After that, Session's delegates no longer
		/// reference this proxy, and later Session events no longer reach this proxy's subscribers.
		/// </summary>
		public override void Dispose()
		{
			Session.Connecting -= Session_Connecting;
			Session.Connected -= Session_Connected;
			Session.Disconnected -= Session_Disconnected;

			base.Dispose();
		}

		#region Requests

		/// <summary>
		/// Sends a get-all-channels request and waits for the reply, passing timeoutMs (default
		/// 5000 ms, five seconds) and ct to PerformSyncServerRequest. Failures inside the try come
		/// back as a ChannelsGetAllChannelsResp instead of an exception. The result is either the
		/// server's own response or one built here with only Common.ErrorMessage set.
		/// </summary>
		public async Task<ChannelsGetAllChannelsResp> GetAllChannelsAsync(ChannelsGetAllChannelsReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: GetAllChannelsReq");

				// Overwrites any Common already on the caller's request, so the caller's object is
				// changed by the call. A null request throws here and is caught below, which
				// yields an error response rather than an exception.
				request.Common = GetCommonReq();
				// The lambda fills the request slot of the PDU that PerformSyncServerRequest
				// sends. The awaited value is the reply PDU it hands back.
				var respPdu = await PerformSyncServerRequest(x => x.GetAllChannelsReq = request, timeoutMs, ct);
				// Read before any check. It is null when the reply carries no GetAllChannelsResp,
				// the case tested second below.
				var result = respPdu.GetAllChannelsResp;

				LS.WriteDebug("Recv: GetAllChannelsResp");

				// Tested before result so that a reply carrying the server's ErrorEvt keeps its
				// text. For example, ErrorText X becomes ErrorMessage "Server error: X" instead of
				// landing in the protocol-error branch.
				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new ChannelsGetAllChannelsResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: GetAllChannelsResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					// Reached when the reply has neither an ErrorEvt nor the expected inner
					// response. The fixed message lets callers tell this case apart from a server
					// error.
					var r = new ChannelsGetAllChannelsResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: GetAllChannelsResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					// Returned unchanged, so its Common fields are whatever the server put there.
					return result;
				}
								
			}
			catch (Exception ex)
			{
				// Covers anything thrown in the try, including from the awaited request.
				// GetMessageFromException turns it into the text, and that same text is logged on
				// the next line.
				var r = new ChannelsGetAllChannelsResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: GetAllChannelsResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Returns null when Common.Success is true and Common.ErrorMessage otherwise, so callers
		/// can just test the result for null. All three failure paths of GetAllChannelsAsync reach
		/// the caller through that one string.
		/// </summary>
		public async Task<string> GetAllChannelsAsyncStr(ChannelsGetAllChannelsReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await GetAllChannelsAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same send, check and fallback steps as GetAllChannelsAsync, for the asset list. Only the
		/// request slot, response field and log labels differ.
		/// </summary>
		public async Task<ChannelsGetAllAssetsResp> GetAllAssetsAsync(ChannelsGetAllAssetsReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: GetAllAssetsReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.GetAllAssetsReq = request, timeoutMs, ct);
				// Null when the reply lacks GetAllAssetsResp, which leads to the protocol-error
				// branch unless ErrorEvt is set.
				var result = respPdu.GetAllAssetsResp;

				LS.WriteDebug("Recv: GetAllAssetsResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new ChannelsGetAllAssetsResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: GetAllAssetsResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new ChannelsGetAllAssetsResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: GetAllAssetsResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				// A fresh ChannelsGetAllAssetsResp is built even here, so the awaited result is
				// not null on any of the three failure paths.
				var r = new ChannelsGetAllAssetsResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: GetAllAssetsResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of GetAllAssetsAsync: null on success, else the error text.
		/// </summary>
		public async Task<string> GetAllAssetsAsyncStr(ChannelsGetAllAssetsReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await GetAllAssetsAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Create, Delete, Update, Rename, AddMembers, RemoveMembers, SetEnabled,
		/// StartMonitoringAsset and StopMonitoringAsset all return GenericResp. From these nine
		/// calls a caller gets back only a status, not channel data.
		/// </summary>
		public async Task<GenericResp> CreateAsync(ChannelsCreateReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: CreateReq");

				// The header is fetched on every call, so each request carries whatever
				// GetCommonReq returns at that moment.
				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.CreateReq = request, timeoutMs, ct);
				var result = respPdu.CreateResp;

				LS.WriteDebug("Recv: CreateResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					// Only Common is set in this object initializer; every other GenericResp field
					// keeps its default.
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: CreateResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: CreateResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: CreateResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of CreateAsync, for callers that only need success or the reason it failed.
		/// </summary>
		public async Task<string> CreateAsyncStr(ChannelsCreateReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await CreateAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as CreateAsync, with the DeleteReq slot and DeleteResp field.
		/// </summary>
		public async Task<GenericResp> DeleteAsync(ChannelsDeleteReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: DeleteReq");

				request.Common = GetCommonReq();
				// ct and timeoutMs pass straight through. If either one makes
				// PerformSyncServerRequest throw, the catch below turns it into an error response.
				var respPdu = await PerformSyncServerRequest(x => x.DeleteReq = request, timeoutMs, ct);
				var result = respPdu.DeleteResp;

				LS.WriteDebug("Recv: DeleteResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: DeleteResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: DeleteResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: DeleteResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of DeleteAsync.
		/// </summary>
		public async Task<string> DeleteAsyncStr(ChannelsDeleteReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await DeleteAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as CreateAsync, with the UpdateReq slot and UpdateResp field.
		/// </summary>
		public async Task<GenericResp> UpdateAsync(ChannelsUpdateReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: UpdateReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.UpdateReq = request, timeoutMs, ct);
				// Null when the reply lacks UpdateResp; the ErrorEvt check still wins if both are
				// absent.
				var result = respPdu.UpdateResp;

				LS.WriteDebug("Recv: UpdateResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: UpdateResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: UpdateResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: UpdateResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of UpdateAsync.
		/// </summary>
		public async Task<string> UpdateAsyncStr(ChannelsUpdateReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await UpdateAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Fetches one channel as a typed ChannelsGetChannelResp. On failure that object carries
		/// only Common, so its other fields are left at their defaults.
		/// </summary>
		public async Task<ChannelsGetChannelResp> GetChannelAsync(ChannelsGetChannelReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: GetChannelReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.GetChannelReq = request, timeoutMs, ct);
				// Null when the reply lacks GetChannelResp, which leads to the protocol-error
				// branch unless ErrorEvt is set.
				var result = respPdu.GetChannelResp;

				LS.WriteDebug("Recv: GetChannelResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new ChannelsGetChannelResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: GetChannelResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new ChannelsGetChannelResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: GetChannelResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new ChannelsGetChannelResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: GetChannelResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of GetChannelAsync. It drops the channel data and keeps only the status text,
		/// so use GetChannelAsync when the data is needed.
		/// </summary>
		public async Task<string> GetChannelAsyncStr(ChannelsGetChannelReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await GetChannelAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as CreateAsync, with the RenameReq slot and RenameResp field.
		/// </summary>
		public async Task<GenericResp> RenameAsync(ChannelsRenameReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: RenameReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.RenameReq = request, timeoutMs, ct);
				var result = respPdu.RenameResp;

				LS.WriteDebug("Recv: RenameResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: RenameResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: RenameResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: RenameResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of RenameAsync.
		/// </summary>
		public async Task<string> RenameAsyncStr(ChannelsRenameReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await RenameAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as CreateAsync, with the AddMembersReq slot. Whatever members the request
		/// holds are sent as given, without checks here.
		/// </summary>
		public async Task<GenericResp> AddMembersAsync(ChannelsAddMembersReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: AddMembersReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.AddMembersReq = request, timeoutMs, ct);
				var result = respPdu.AddMembersResp;

				LS.WriteDebug("Recv: AddMembersResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: AddMembersResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: AddMembersResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: AddMembersResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of AddMembersAsync.
		/// </summary>
		public async Task<string> AddMembersAsyncStr(ChannelsAddMembersReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await AddMembersAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as AddMembersAsync, with the RemoveMembersReq slot and RemoveMembersResp
		/// field.
		/// </summary>
		public async Task<GenericResp> RemoveMembersAsync(ChannelsRemoveMembersReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: RemoveMembersReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.RemoveMembersReq = request, timeoutMs, ct);
				var result = respPdu.RemoveMembersResp;

				LS.WriteDebug("Recv: RemoveMembersResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: RemoveMembersResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: RemoveMembersResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: RemoveMembersResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of RemoveMembersAsync.
		/// </summary>
		public async Task<string> RemoveMembersAsyncStr(ChannelsRemoveMembersReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await RemoveMembersAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as CreateAsync, with the SetEnabledReq slot and SetEnabledResp field.
		/// </summary>
		public async Task<GenericResp> SetEnabledAsync(ChannelsSetEnabledReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: SetEnabledReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.SetEnabledReq = request, timeoutMs, ct);
				var result = respPdu.SetEnabledResp;

				LS.WriteDebug("Recv: SetEnabledResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: SetEnabledResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: SetEnabledResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: SetEnabledResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of SetEnabledAsync.
		/// </summary>
		public async Task<string> SetEnabledAsyncStr(ChannelsSetEnabledReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await SetEnabledAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Returns a typed ChannelsGetSiteNameResp. As with GetChannelAsync, its other fields are
		/// defaults whenever Common.ErrorMessage was set here.
		/// </summary>
		public async Task<ChannelsGetSiteNameResp> GetSiteNameAsync(ChannelsGetSiteNameReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: GetSiteNameReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.GetSiteNameReq = request, timeoutMs, ct);
				var result = respPdu.GetSiteNameResp;

				LS.WriteDebug("Recv: GetSiteNameResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new ChannelsGetSiteNameResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: GetSiteNameResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new ChannelsGetSiteNameResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: GetSiteNameResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new ChannelsGetSiteNameResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: GetSiteNameResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of GetSiteNameAsync; it drops the site name itself.
		/// </summary>
		public async Task<string> GetSiteNameAsyncStr(ChannelsGetSiteNameReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await GetSiteNameAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Returns only a GenericResp status. Asset event PDUs that arrive later are raised only
		/// from ProcessUnsolicitedEvent, never from this method.
		/// </summary>
		public async Task<GenericResp> StartMonitoringAssetAsync(ChannelsStartMonitoringAssetReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: StartMonitoringAssetReq");

				request.Common = GetCommonReq();
				// The StartMonitoringAssetReq slot is filled; the reply is read from
				// StartMonitoringAssetResp.
				var respPdu = await PerformSyncServerRequest(x => x.StartMonitoringAssetReq = request, timeoutMs, ct);
				var result = respPdu.StartMonitoringAssetResp;

				LS.WriteDebug("Recv: StartMonitoringAssetResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: StartMonitoringAssetResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: StartMonitoringAssetResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: StartMonitoringAssetResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of StartMonitoringAssetAsync.
		/// </summary>
		public async Task<string> StartMonitoringAssetAsyncStr(ChannelsStartMonitoringAssetReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await StartMonitoringAssetAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		/// <summary>
		/// Same steps as StartMonitoringAssetAsync, with the StopMonitoringAssetReq slot and
		/// StopMonitoringAssetResp field.
		/// </summary>
		public async Task<GenericResp> StopMonitoringAssetAsync(ChannelsStopMonitoringAssetReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			try
			{
				LS.WriteDebug("Send: StopMonitoringAssetReq");

				request.Common = GetCommonReq();
				var respPdu = await PerformSyncServerRequest(x => x.StopMonitoringAssetReq = request, timeoutMs, ct);
				var result = respPdu.StopMonitoringAssetResp;

				LS.WriteDebug("Recv: StopMonitoringAssetResp");

				if (respPdu.ErrorEvt != null) //error from core
				{
					var err = "Server error: " + respPdu.ErrorEvt.ErrorText;
					var r = new GenericResp { Common = new CommonResp { ErrorMessage = err } };
					LS.WriteError("Err: StopMonitoringAssetResp : " + err);

					return r;
				}
				else if (result == null) //internal error here.
				{
					var r = new GenericResp {Common = new CommonResp {ErrorMessage = "Internal protocol error"}};
					LS.WriteError("Err: StopMonitoringAssetResp : No inner PDU found!");

					return r;
				}
				else //no error
				{
					return result;
				}
								
			}
			catch (Exception ex)
			{
				var r = new GenericResp { Common = new CommonResp {ErrorMessage = GetMessageFromException(ex)}};
				LS.WriteError("Err: StopMonitoringAssetResp : " + r.Common.ErrorMessage);

				return r;
			}
		}

		/// <summary>
		/// Str twin of StopMonitoringAssetAsync, the last request wrapper.
		/// </summary>
		public async Task<string> StopMonitoringAssetAsyncStr(ChannelsStopMonitoringAssetReq request, CancellationToken ct = default, int timeoutMs = 5000)
		{
			var r = await StopMonitoringAssetAsync(request, ct, timeoutMs);
			return r.Common.Success ? null : r.Common.ErrorMessage;
		}

		#endregion

		#region Unsolicited Events

		/// <summary>
		/// Raised only from ProcessUnsolicitedEvent, with this proxy as sender and the PDU's inner
		/// message as the event argument.
		/// </summary>
		public event EventHandler<ChannelsTalkerChangedEvt> TalkerChanged;
		public event EventHandler<ChannelsChannelUpdatedEvt> ChannelUpdated;
		public event EventHandler<ChannelsAssetUpdatedEvt> AssetUpdated;
		public event EventHandler<ChannelsAssetStateUpdatedEvt> AssetStateUpdated;

		/// <summary>
		/// Dispatches PDUs not tied to a pending request, by which oneof case is set. Being async
		/// void, it returns to its caller at the first await and gives the caller nothing to wait
		/// on.
		/// </summary>
		protected override async void ProcessUnsolicitedEvent(ChannelsApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case ChannelsApiPdu.PduArgsOneofCase.TalkerChangedEvt:
					// Handlers run synchronously inside this call, so a slow handler delays the
					// return to whatever handed over the PDU.
					TalkerChanged?.Invoke(this, pdu.TalkerChangedEvt);
					break;
				case ChannelsApiPdu.PduArgsOneofCase.ChannelUpdatedEvt:
					ChannelUpdated?.Invoke(this, pdu.ChannelUpdatedEvt);
					break;
				case ChannelsApiPdu.PduArgsOneofCase.AssetUpdatedEvt:
					AssetUpdated?.Invoke(this, pdu.AssetUpdatedEvt);
					break;
				case ChannelsApiPdu.PduArgsOneofCase.AssetStateUpdatedEvt:
					AssetStateUpdated?.Invoke(this, pdu.AssetStateUpdatedEvt);
					break;
				// A pushed ErrorEvt is only logged. No event is raised, so subscribers of this
				// class do not see it.
				case ChannelsApiPdu.PduArgsOneofCase.ErrorEvt:
					LS.WriteError("Server error: " + pdu.ErrorEvt.ErrorText);
					break;
				// The session id was not accepted. ResetSession from the base is awaited, and no
				// event of this class is raised for it.
				case ChannelsApiPdu.PduArgsOneofCase.NoSessionEvt:
					LS.WriteError("Server returned an 'invalid session id' error. re-authenticating...");

					await ResetSession();
					break;
				// Any other case, including PduArgsOneofCase.None, is logged by its name and
				// dropped.
				default:
					LS.WriteError($"Unknown Channels event received: {pdu.PduArgsCase}");
					break;
			}
		}
		#endregion
	}
}
