/*
 * Edits a configuration group's channel list and scalar settings. The constructor reads channel
 * slots, the ICS channel and device settings from the Cis store. The UI then changes an in-memory
 * Channels collection through commands and a popup menu, and BeforeSave writes that collection
 * back. In the store, slot 0 holds the ICS channel and its ears, and configured channels occupy
 * slots 1 to N, so list position i maps to slot i + 1. Ear states are stored as separate left and
 * right booleans and are converted by the helper methods. Two converters turn ear and transmit
 * states into an image path and a letter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;

internal class CrewStationGroupVM : CfgItemsGroupVM
{
    private readonly IChannelRepository _channelRepository;
    private readonly ISessionProvider _sessionProvider;
    private bool _channelSelectorIsOpen;
    private ChannelVM _icsChannel;
    /// <summary>
    /// When true, the next menu pick replaces IcsChannel instead of adding a channel; AddChannel
    /// clears this flag and PickIcsChannel sets it afterwards.
    /// </summary>
    private bool _selectingIcs;

    public override string Header => "Configuration";
    /// <summary>
    /// Rebuilt from GetListOfPotentialChannels each time the selector opens.
    /// </summary>
    public ObservableCollection<MenuItem> AvailableChannels { get; } = new();

    internal CrewStationGroupVM(Cis cis, IChannelRepository channelRepository, ISessionProvider sessionProvider)
    {
        _channelRepository = channelRepository;
        _sessionProvider = sessionProvider;
        Cis = cis;

        Channels = new ObservableCollection<CommDeviceChannelVM>();
        // The channel count comes from slot 0, and the loop then reads slots 1 to count; a missing
        // value yields no channels.
        var channelCount = cis.GetInt(Ciid.NumConfiguredChannels, 0, 0);
        for (var i = 0; i < channelCount; i++)
        {
            var channel = channelRepository.GetById(new ChannelId(cis.GetInt64(Ciid.RadiusChannelId, 0, i + 1)));
            var devchan = CreateDevChan(channel);
            devchan.EarState =
                GetEarStateFromLeftRight(cis.GetBool(Ciid.ListenLeftEnabled, false, i + 1),
                    cis.GetBool(Ciid.ListenRightEnabled, false, i + 1));
            // The channel is Transmit when the stored 1-based transmit line matches this slot,
            // otherwise Monitor if either ear listens, otherwise Inactive. For example,
            // SelectedTxLine 2 makes the channel at i = 1 Transmit, and 0 matches no channel.
            devchan.TmState = 
                cis.GetInt(Ciid.SelectedTxLine, 0, 0) == i + 1 ? TmState.Transmit : 
                    devchan.EarState != EarState.None ? TmState.Monitor : TmState.Inactive;
            
            // A slot with no stored value loads as inhibited, because the default passed is true.
            devchan.TxInhibit = cis.GetBool(Ciid.TxInhibit, true, i + 1);

            Channels.Add(devchan);
        }

        // Slot 0 holds the ICS channel id; assigning the property here also raises the modified
        // notification during construction.
        IcsChannel =
            channelRepository.GetById(new ChannelId(cis.GetInt64(Ciid.RadiusChannelId, 0, 0)));

        AddChannelCommand = new RelayCommand(_ => AddChannel());
        ChannelSelectedCommand = new RelayCommand(ChannelSelectedFromMenu);
        ToggleIcsEarStateCommand = new RelayCommand(_ => ToggleIcsEarState());
        PickIcsChannelCommand = new RelayCommand(_ => PickIcsChannel());
        PttButtonMode = new ComboCi(Cis, Ciid.PttButtonMode, 1,
            "Disabled | Double Switch | Double Switch Reversed | Selectable | Unit Buttons");
        VolumeLeft = new IntCi(Cis, Ciid.VolumeLeft, 32768, 0, 65535);
        VolumeRight = new IntCi(Cis, Ciid.VolumeRight, 32768, 0, 65535);
        Brightness = new IntCi(Cis, Ciid.Brightness, 65535, 0, 65535);
        Contrast = new IntCi(Cis, Ciid.Contrast, 65535, 0, 65535);
        MicGain = new IntCi(Cis, Ciid.MicGain, 50, 0, 100);
    }

    /// <summary>
    /// Cycles the ICS ears Both → Left → Right → Both, reading and writing slot 0 of Cis directly.
    /// None falls through to the initial default, Both. The method raises IcsEarState because that
    /// property recomputes from Cis on every read.
    /// </summary>
    private void ToggleIcsEarState()
    {
        var newEarState = EarState.Both;
        var oldEarState = GetEarStateFromLeftRight(Cis.GetBool(Ciid.ListenLeftEnabled, false, 0),
            Cis.GetBool(Ciid.ListenRightEnabled, false, 0));

        switch (oldEarState)
        {
            case EarState.Both:
                newEarState = EarState.Left;
                break;
            case EarState.Left:
                newEarState = EarState.Right;
                break;
            case EarState.Right:
                newEarState = EarState.Both;
                break;
        }

        Cis.SetBool(Ciid.ListenLeftEnabled, GetLeftEarState(newEarState), 0);
        Cis.SetBool(Ciid.ListenRightEnabled, GetRightEarState(newEarState), 0);
        OnPropertyChanged(nameof(IcsEarState));
    }

    /// <summary>
    /// Wraps a channel and wires its row events to this collection; the move handlers raise the
    /// modified notification only when the list actually changes.
    /// </summary>
    private CommDeviceChannelVM CreateDevChan(ChannelVM channel)
    {
        var devchan = new CommDeviceChannelVM(channel, this);
        devchan.Delete += (s, e) =>
        {
            Channels.Remove(devchan);
            OnModified();
        };
        devchan.Up += (s, e) =>
        {
            // Moving up from index 0, or down from the last index, does nothing, so Move is never
            // given an out-of-range target.
            if (Channels.IndexOf(devchan) > 0)
            {
                Channels.Move(Channels.IndexOf(devchan), Channels.IndexOf(devchan) - 1);
                OnModified();
            }
        };
        devchan.Down += (s, e) =>
        {
            if (Channels.IndexOf(devchan) < Channels.Count - 1)
            {
                Channels.Move(Channels.IndexOf(devchan), Channels.IndexOf(devchan) + 1);
                OnModified();
            }
        };
        devchan.Modified += (s, e) => OnModified();
        return devchan;
    }
    
    /// <summary>
    /// Always true; the channel limit is enforced only inside AddChannel.
    /// </summary>
    public bool CanAddMoreChannels => true;
    
    public ComboCi PttButtonMode { get; }
    
    public ObservableCollection<CommDeviceChannelVM> Channels { get; }
    public RelayCommand AddChannelCommand { get; }
    public RelayCommand ChannelSelectedCommand { get; }
    public RelayCommand ToggleIcsEarStateCommand { get; }
    public RelayCommand PickIcsChannelCommand { get; }
    
    public IntCi VolumeLeft { get; }
    public IntCi VolumeRight { get; }
    public IntCi Brightness { get; }
    public IntCi Contrast { get; }
    
    public IntCi MicGain { get; }
    public bool ChannelSelectorIsOpen
    {
        get => _channelSelectorIsOpen;
        set
        {
            _channelSelectorIsOpen = value;
            OnPropertyChanged(nameof(ChannelSelectorIsOpen));
        }
    }

    /// <summary>
    /// Has no backing field and reads slot 0 each time, so it reflects Cis once a change
    /// notification is raised.
    /// </summary>
    public EarState IcsEarState => GetEarStateFromLeftRight(Cis.GetBool(Ciid.ListenLeftEnabled, false, 0),
        Cis.GetBool(Ciid.ListenRightEnabled, false, 0));

    /// <summary>
    /// For example, (true, false) gives Left and (false, false) gives None.
    /// </summary>
    internal EarState GetEarStateFromLeftRight(bool left, bool right)
    {
        if (left && right)
            return EarState.Both;
        if (left)
            return EarState.Left;
        if (right)
            return EarState.Right;
        return EarState.None;
    }

    /// <summary>
    /// These two are the inverse of GetEarStateFromLeftRight: Both sets both flags, and None clears
    /// both.
    /// </summary>
    internal bool GetRightEarState(EarState earState)
    {
        return earState is EarState.Right or EarState.Both;
    }

    internal bool GetLeftEarState(EarState earState)
    {
        return earState is EarState.Left or EarState.Both;
    }

    /// <summary>
    /// Reuses AddChannel to fill and open the menu, then sets the flag. The order matters because
    /// AddChannel resets _selectingIcs to false.
    /// </summary>
    private void PickIcsChannel()
    {
        AddChannel();
        _selectingIcs = true;
    }

    private void AddChannel()
    {
        // The list is rejected once it holds 13 entries (13 > 12), so it tops out at 13 channels.
        if (Channels.Count > 12)
        {
            // This isn't according to the spec TS-5304-D
            // but rather what we know the radiuS 12 device supports
            Io.ShowErrorMessage("This type of crew station only supports up to 13 channels.");
            return;
        }

        var list = GetListOfPotentialChannels();
        if (list.Length == 0)
        {
            Io.ShowErrorMessage("No channels available to pick.");
            return;
        }

        // Cleared first so that items from an earlier opening do not remain.
        AvailableChannels.Clear();

        foreach (var x in list)
            AvailableChannels.Add(x);

        _selectingIcs = false;
        ChannelSelectorIsOpen = true;
    }

    /// <summary>
    /// Offers repository channels that are not already listed, not the current ICS channel and not
    /// monitor channels, sorted by name. Each item carries its ChannelVM as CommandParameter, which
    /// ChannelSelectedFromMenu casts back.
    /// </summary>
    private MenuItem[] GetListOfPotentialChannels() => (from x in _channelRepository.Items
            where Channels.All(y => y.Channel.Id != x.Id) where x.Id != IcsChannel?.Id where !x.IsMonitorChannel
            orderby x.Name select new MenuItem { Header = x.Name, Tag = x, Command = ChannelSelectedCommand, CommandParameter = x })
        .ToArray();

    private void ChannelSelectedFromMenu(object channel)
    {
        var chanVm = (ChannelVM)channel;

        // In ICS mode the pick replaces IcsChannel, whose setter raises the modified notification,
        // and nothing is added to Channels.
        if (_selectingIcs)
        {
            IcsChannel = chanVm;
            return;
        }

        var c = CreateDevChan(chanVm);

        Channels.Add(c);
        OnModified();
    }

    public override void BeforeSave()
    {
        // The first Transmit channel's index plus 1 gives its slot. With none, FirstOrDefault
        // yields null, IndexOf returns -1 and 0 is stored; a transmit channel at position 2 stores
        // 3. Only the first Transmit channel counts.
        var transmitChannel = Channels.IndexOf(Channels.FirstOrDefault(x => x.TmState == TmState.Transmit)) + 1;

        Cis.SetInt(Ciid.SelectedCursorLine, 0, 0);
        Cis.SetInt(Ciid.SelectedTxLine, transmitChannel, 0);
        Cis.SetInt(Ciid.NumConfiguredChannels, Channels.Count, 0);
        // If there is no ICS channel, id 0 is stored in slot 0.
        Cis.SetInt64(Ciid.RadiusChannelId, IcsChannel?.Id.InternalId ?? 0, 0);

        var i = 0;
        // Slots are written in current list order, so Up and Down moves change which slot each
        // channel is saved to.
        foreach (var chan in Channels)
        {
            Cis.SetInt64(Ciid.RadiusChannelId, chan.Channel.Id.InternalId, i + 1);
            Cis.SetBool(Ciid.ListenLeftEnabled, GetLeftEarState(chan.EarState), i + 1);
            Cis.SetBool(Ciid.ListenRightEnabled, GetRightEarState(chan.EarState), i + 1);
            Cis.SetBool(Ciid.TxInhibit, chan.TxInhibit, i + 1);
            i++;
        }
    }

    internal Cis Cis { get; }

    public ChannelVM IcsChannel
    {
        get => _icsChannel;
        set
        {
            // Raises both notifications on every assignment, even when the value is unchanged.
            _icsChannel = value;
            OnPropertyChanged(nameof(IcsChannel));
            OnModified();
        }
    }
}

/// <summary>
/// A one-way converter: Both, Left and Right map to an image path under /Resources/, while None or
/// any value that isn't an EarState maps to null.
/// </summary>
internal class EarStateValueConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is EarState)
        {
            var earState = (EarState)value;

            string img = earState switch
            {
                EarState.Both => "both.png",
                EarState.Left => "left.png",
                EarState.Right => "right.png",
                _ => null
            };

            if (img == null)
                return null;

            return "/Resources/" + img;
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture) =>
        throw new NotSupportedException();
}

public class TmStateValueConverter: IValueConverter
{
    /// <summary>
    /// Null, and any state other than Transmit or Monitor, shows a single space. A non-null value
    /// that is not a boxed TmState makes the unboxing cast throw.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        var name = " ";
        if (value == null)
        {
            return name;
        }
        var state = (TmState)value;
        switch (state)
        {
            case TmState.Transmit:
                return "T";
            case TmState.Monitor:
                return "M";
        }

        return name;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
