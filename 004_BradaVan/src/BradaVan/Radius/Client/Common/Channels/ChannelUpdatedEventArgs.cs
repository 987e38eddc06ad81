/*
 * Carries the ChannelVM that ChannelRepository added, updated or removed into its item events.
 */
using BradaVan.Common.Visual.ExtensionClasses;

namespace BradaVan.Radius.Client.Common.Channels
{
    [System.Diagnostics.DebuggerStepThrough]
    public class ChannelUpdatedEventArgs : ItemUpdatedEventArgs<ChannelVM>
    {
        public ChannelUpdatedEventArgs(ChannelVM item) : base(item) { }
    }
}
