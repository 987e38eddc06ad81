/*
 * View model for one crew-station channel, holding its ear routing, talk/monitor state and
 * transmit inhibit. The three toggle commands move these states by fixed rules that keep them
 * consistent, then raise Modified. Setting the properties directly raises only PropertyChanged.
 * When a channel is switched to Transmit, any other channel in the owning crew station's Channels
 * that is transmitting drops to Monitor. Delete, Up and Down only raise events, and the list
 * handling is left to subscribers.
 */
namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;

using System;
using Common.Channels;
using BradaVan.Common.Visual.MVVM;

internal class CommDeviceChannelVM : ViewModelBase
{
    #region Fields

    private EarState _earState;
    private TmState _tmState;
    private bool _txInhibit;

    /// <summary>
    /// The owning crew station, read only when this channel takes Transmit, to find other
    /// transmitting channels.
    /// </summary>
    private readonly CrewStationGroupVM _crewStation;

    #endregion Fields

    #region Constructors

    internal CommDeviceChannelVM(ChannelVM channel, CrewStationGroupVM crewStation)
    {
        this._crewStation = crewStation;

        this.Channel = channel;

        this.DeleteCommand = new RelayCommand(_ => this.Delete?.Invoke(this, EventArgs.Empty));
        this.UpCommand = new RelayCommand(_ => this.Up?.Invoke(this, EventArgs.Empty));
        this.DownCommand = new RelayCommand(_ => this.Down?.Invoke(this, EventArgs.Empty));
        this.ToggleTmStateCommand = new RelayCommand(_ => this.ToggleTmState());
        this.ToggleEarStateCommand = new RelayCommand(_ => this.ToggleEarState());
        this.ToggleTxInhibitCommand = new RelayCommand(_ => this.ToggleTxInhibit());
    }

    #endregion Constructors

    #region Properties

    public ChannelVM Channel { get; }

    public EarState EarState
    {
        get
        {
            return this._earState;
        }
        set
        {
            this._earState = value;
            this.OnPropertyChanged();
        }
    }

    public TmState TmState
    {
        get
        {
            return this._tmState;
        }
        set
        {
            this._tmState = value;
            this.OnPropertyChanged();
        }
    }

    public bool TxInhibit
    {
        get
        {
            return this._txInhibit;
        }
        set
        {
            this._txInhibit = value;
            this.OnPropertyChanged();
        }
    }
    #endregion Properties

    #region Commands

    public RelayCommand DeleteCommand { get; }
    public RelayCommand UpCommand { get; }
    public RelayCommand DownCommand { get; }
    public RelayCommand ToggleTmStateCommand { get; }
    public RelayCommand ToggleEarStateCommand { get; }
    public RelayCommand ToggleTxInhibitCommand { get; }

    /// <summary>
    /// Cycles Both, Left, Right, None, then back to Both. Muting both ears also sets TmState to
    /// None. For example, Right with Transmit becomes None and None. Unmuting from None sets Both,
    /// and also Monitor if the channel was off.
    /// </summary>
    private void ToggleEarState()
    {
        switch (this.EarState)
        {
            case EarState.Both:
                this.EarState = EarState.Left;
                break;
            case EarState.Left:
                this.EarState = EarState.Right;
                break;
            case EarState.Right:
                this.EarState = EarState.None;
                this.TmState = TmState.None;
                break;
            case EarState.None:
                this.EarState = EarState.Both;
                if (this.TmState == TmState.None)
                {
                    this.TmState = TmState.Monitor;
                }
                break;
        }

        this.OnModified();
    }

    /// <summary>
    /// Transmit goes to off with both ears muted. Off goes to Monitor on both ears. Any other
    /// state, such as Monitor, becomes Transmit.
    /// </summary>
    private void ToggleTmState()
    {
        if (this.TmState == TmState.Transmit)
        {
            this.TmState = TmState.None;
            this.EarState = EarState.None;
        }
        else if (this.TmState == TmState.None)
        {
            this.EarState = EarState.Both;
            this.TmState = TmState.Monitor;
        }
        else
        {
            // This channel is not Transmit in this branch, so the loop demotes only other
            // channels.
            foreach (CommDeviceChannelVM chan in this._crewStation.Channels)
            {
                if (chan.TmState == TmState.Transmit)
                {
                    chan.TmState = TmState.Monitor;
                }
            }
            this.TmState = TmState.Transmit;
            // Taking Transmit clears the inhibit, so the channel is not left inhibited while
            // transmitting.
            this.TxInhibit = false;
        }

        this.OnModified();
    }

    private void ToggleTxInhibit()
    {
        this.TxInhibit = !this.TxInhibit;
        // Inhibiting while transmitting drops the channel to Monitor. Clearing the inhibit does
        // not restore Transmit.
        if (this.TmState == TmState.Transmit && this.TxInhibit)
        {
            this.TmState = TmState.Monitor;
        }
        this.OnModified();
    }

    #endregion Commands

    #region Events

    internal event EventHandler Up;
    internal event EventHandler Down;
    internal event EventHandler Delete;
    internal event EventHandler Modified;

    private void OnModified()
    {
        this.Modified?.Invoke(this, EventArgs.Empty);
    }

    #endregion Events
}
