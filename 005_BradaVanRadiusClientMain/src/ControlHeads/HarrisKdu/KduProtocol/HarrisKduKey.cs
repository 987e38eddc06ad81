namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;

/// <summary>
/// Key codes of the KDU keypad, as the keypad buttons' Tags carry them and KeyPdu sends them.
/// </summary>
public enum HarrisKduKey
{
    Key0 = 0x30,
    Key1,
    Key2,
    Key3,
    Key4,
    Key5,
    Key6,
    Key7,
    Key8,
    Key9,
    Star = 0x2A,
    Pound = 0x23,
    Up = 0x80,
    Down,
    Left,
    Right,
    Enter,
    Clear,
    Menu,
    Home,
    Soft1 = 0x90,
    Soft2,
    Soft3,
    Soft4,
}
