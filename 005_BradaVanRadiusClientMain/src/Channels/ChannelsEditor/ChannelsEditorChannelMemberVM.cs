/*
 * Member view model for the channels editor, adding nothing to its base wrapper.
 */
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor;

public class ChannelsEditorChannelMemberVM : ChannelMemberWrapperVM
{
}
