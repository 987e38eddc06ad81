using System.Collections.Generic;
using System.Linq;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Main.ControlHeads;

/// <summary>
/// The saved control-head windows, one per user profile and device.
/// </summary>
public class ControlHeadWindowAppearance
{
    public List<ControlHeadAppearance> ControlHeadAppearances { get; } = new();

    /// <summary>
    /// Null when none is saved for this profile and device.
    /// </summary>
    public ControlHeadAppearance GetControlHeadAppearance(UserProfileId userProfileId, DeviceId deviceId)
    {
        return ControlHeadAppearances.FirstOrDefault(x => x.UserProfileId == userProfileId.InternalId && x.DeviceId == deviceId.InternalId);
    }
}
