/// <summary>
/// Hand-written half of the generated Device (Generated/Devices.cs). The descriptor carries no net
/// id: a device's media net (the one a control head joins, monitors and keys) is named by the
/// device's own id.
/// </summary>
public sealed partial class Device {
  public long DeviceNetId => Id;
}
