/*
 * Gain settings group that creates input and output gain items on the shared Cis, each with a
 * default of 0. Sliders reach them through offset properties that also raise Modified.
 */
namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.General;

using Common.Devices;
using Common.Devices.Profiles;

#region Comment
/// <summary>
/// General
/// </summary>
public class GeneralGroupVM : CfgItemsGroupVM
{
    #region Fields

    private readonly Cis _cis;

    #endregion Fields

    #region Properties

    public override string Header => "Gain";

    #endregion Properties

    #region Constructors

    public GeneralGroupVM(Cis cis)
    {
        this._cis = cis;

        // [-50 ~ +30]
        this.InputGain = new IntCi(this._cis, Ciid.InputGain, 0, -50, 30);
        this.OutputGain = new IntCi(this._cis, Ciid.OutputGain, 0, -50, 30);
    }

    #endregion Constructors

    #region Members

    public IntCi InputGain { get; }
    public IntCi OutputGain { get; }

    /// <summary>
    /// Adds 50 so the slider starts at 0: a gain of -50 reads as 0 and a gain of 30 as 80. Writing
    /// 20 stores -30, then raises Modified and PropertyChanged.
    /// </summary>
    public int InputGainSliderValue
    {
        get
        {
            return this.InputGain.Value + 50;
        }
        set
        {
            this.InputGain.Value = value - 50;
            this.OnModified();
            this.OnPropertyChanged();
        }
    }

    /// <summary>
    /// Uses the same +50 mapping as the input slider, applied to OutputGain.
    /// </summary>
    public int OutputGainSliderValue
    {
        get
        {
            return this.OutputGain.Value + 50;
        }
        set
        {
            this.OutputGain.Value = value - 50;
            this.OnModified();
            this.OnPropertyChanged();
        }
    }

    #endregion
}
#endregion Comment
