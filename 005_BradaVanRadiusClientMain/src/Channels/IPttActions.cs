/*
 * Push-to-talk contracts: one starts and stops talking on a channel and tracks the selected
 * channel, the other raises press and release events.
 */
using System;
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Main.Channels;

public interface IPttActions
{
    void PttUp(ChannelVM channel);
    void PttDown(ChannelVM channel);
    
    ChannelVM? SelectedPttChannel { get; set; }

    void SelectPttChannel(ChannelVM channel);
}

public interface IPttTrigger
{
    event EventHandler PttPushed;
    event EventHandler PttReleased;
}
