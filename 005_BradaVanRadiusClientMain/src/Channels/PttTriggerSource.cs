/*
 * Merges any number of PTT triggers into one. Each push or release from an added trigger is raised
 * again with the original sender, so listeners can still tell the sources apart.
 */
using System;
using System.Collections.Generic;
using BradaVan.Radius.Client.Common.Media.Ptt;

namespace BradaVan.Radius.Client.Main.Channels;

public class PttTriggerSource : IPttTrigger, IDisposable
{
    private readonly List<IPttTrigger> _triggers = new List<IPttTrigger>();

    public event EventHandler? PttPushed;
    public event EventHandler? PttReleased;

    public void AddTrigger(IPttTrigger trigger)
    {
        // Adding the same trigger twice subscribes twice, and its events are then raised twice.
        _triggers.Add(trigger);
        trigger.PttPushed += Trigger_PttPushed;
        trigger.PttReleased += Trigger_PttReleased;
    }

    private void Trigger_PttPushed(object? sender, EventArgs e)
    {
        PttPushed?.Invoke(sender, e);
    }

    private void Trigger_PttReleased(object? sender, EventArgs e)
    {
        PttReleased?.Invoke(sender, e);
    }

    public void Dispose()
    {
        // Detaches the handlers but keeps the triggers in the list.
        foreach (var trigger in _triggers)
        {
            trigger.PttPushed -= Trigger_PttPushed;
            trigger.PttReleased -= Trigger_PttReleased;
        }
    }
}
