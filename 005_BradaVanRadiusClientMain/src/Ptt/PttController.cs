/*
 * Tracks the single item selected for PTT. A null-object item stands in for "nothing selected", so
 * there is always an item to deselect. Every change writes the selected item's MediaNetId to the
 * channel preferences.
 */
using BradaVan.Radius.Client.Common.Media.Ptt;
using BradaVan.Radius.Client.Main.Channels;

namespace BradaVan.Radius.Client.Main.Ptt;

public class PttController : IPttController
{
    private readonly ChannelsPreferences _prefs;

    public IPttControllableItem SelectedItem { get; private set; } = new NullPttControllableItem();

    public PttController(ChannelsPreferences prefs)
    {
        _prefs = prefs;
    }

    public void SelectForPtt(IPttControllableItem item)
    {
        // Toggle on/off if same item is selected
        if (item == SelectedItem)
        {
            item = new NullPttControllableItem();
        }

        // The old item is cleared before the new one is flagged, so when the same instance is
        // passed twice it still ends up flagged.
        SelectedItem.IsSelectedForPtt = false;
        item.IsSelectedForPtt = true;
        SelectedItem = item;
        // When nothing is selected, the stored id is whatever MediaNetId the null item reports.
        _prefs.Preferences.PttSelectedChannelId = SelectedItem.MediaNetId;
    }

    public void ClearSelection()
    {
        SelectForPtt(new NullPttControllableItem());
    }
}
