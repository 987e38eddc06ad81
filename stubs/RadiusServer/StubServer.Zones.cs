using System.Linq;

namespace RadiusServer
{
	public sealed partial class StubServer
	{
		private void HandleZonemanager(Request r, ZonemanagerApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case ZonemanagerApiPdu.PduArgsOneofCase.GetAllSitesReq:
					Reply(r, new ZonemanagerApiPdu { GetAllSitesResp = new ZonemanagerGetAllSitesResp { Common = Ok(), Site = { _state.Sites.Select(s => s.Clone()) } } });
					break;
				case ZonemanagerApiPdu.PduArgsOneofCase.CreateSiteReq:
					var created = pdu.CreateSiteReq.Site?.Clone() ?? new Site();
					created.Id = _state.NewId();
					created.Deleted = false;
					_state.Sites.Add(created);
					r.Note = $" '{created.DisplayName}' id={created.Id}";
					Reply(r, new ZonemanagerApiPdu { CreateSiteResp = Generic(Ok()) });
					BroadcastSite(created);
					break;
				case ZonemanagerApiPdu.PduArgsOneofCase.UpdateSiteReq:
					var update = pdu.UpdateSiteReq.Site;
					var index = update == null ? -1 : _state.Sites.FindIndex(s => s.Id == update.Id);
					r.Note = $" {update?.Id}";
					if (index >= 0)
					{
						var stored = update.Clone();
						stored.Deleted = false;
						_state.Sites[index] = stored;
					}
					Reply(r, new ZonemanagerApiPdu { UpdateSiteResp = Generic(index >= 0 ? Ok() : Fail(r, "Unknown site")) });
					if (index >= 0)
						BroadcastSite(_state.Sites[index]);
					break;
				case ZonemanagerApiPdu.PduArgsOneofCase.RenameSiteReq:
					var renamed = _state.Sites.FirstOrDefault(s => s.Id == pdu.RenameSiteReq.SiteId);
					r.Note = $" {pdu.RenameSiteReq.SiteId} '{pdu.RenameSiteReq.NewName}'";
					if (renamed != null)
						renamed.DisplayName = pdu.RenameSiteReq.NewName;
					Reply(r, new ZonemanagerApiPdu { RenameSiteResp = Generic(renamed != null ? Ok() : Fail(r, "Unknown site")) });
					if (renamed != null)
						BroadcastSite(renamed);
					break;
				case ZonemanagerApiPdu.PduArgsOneofCase.DeleteSiteReq:
					var site = _state.Sites.FirstOrDefault(s => s.Id == pdu.DeleteSiteReq.SiteId);
					r.Note = $" {pdu.DeleteSiteReq.SiteId}";
					Reply(r, new ZonemanagerApiPdu { DeleteSiteResp = Generic(site != null ? Ok() : Fail(r, "Unknown site")) });
					if (site != null)
					{
						_state.Sites.Remove(site);
						var deleted = site.Clone();
						deleted.Deleted = true;
						BroadcastSite(deleted);
					}
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		private void BroadcastSite(Site site)
		{
			Broadcast(ZonemanagerApi, new ZonemanagerApiPdu { SiteUpdatedEvt = new ZonemanagerSiteUpdatedEvt { UpdatedSite = site.Clone() } });
		}
	}
}
