/*
 * Lists named temporary folders, one per purpose, such as logs, resources and caches.
 */
using BradaVan.Global.Tools;

namespace BradaVan.Global.Tools
{
    public enum SyTempFolders { Log, Resources, SyMapResources, BradaVanGPSLog, BradaVanImporterLog, AlertsTemp, CaseManagement, ContentCache, CourtRoom, PhoneDumpExtracts, PhoneDumpConverts, Sound, SocialMediaExtracts, Audio_8 }
}
