/*
 * Stores per-control-head window and audio settings, and finds a keypad or display control for a
 * given control-head id by scanning this assembly for a subclass that carries a matching
 * ControlHeadAttribute and creating the first one found.
 */
using System;
using System.Linq;
using System.Reflection;
using BradaVan.Radius.Client.Main.Channels;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ControlHeads;

public class ControlHeadAppearance: ICloneable
{
    public WindowLocation Location { get; set; } = new();
    public bool IsPinned { get; set; }
    public double VolumeLevel = 1;
    public double LeftToRightBalance = 1;
    public long UserProfileId { get; set; }
    public long DeviceId { get; set; }
    public bool KeyPadVisibility { get; set; }

    /// <summary>
    /// MemberwiseClone makes a shallow copy: value members are copied, but any reference-type
    /// member is shared by the original and the clone.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}

/// <summary>
/// AllowMultiple lets one control class answer to several ids.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class ControlHeadAttribute : Attribute
{
    public string Id { get; }
        
    public ControlHeadAttribute(string id)
    {
        Id = id;
    }
}

public abstract class ControlHeadKeyPadUserControl : UserControl
{
    public static object CreateByControlHeadId(string controlHeadId)
    {
        // Looks at every type in this assembly that is assignable to the base, including the
        // abstract base itself, and takes the first one whose attributes carry the id. Returns
        // null when no type matches; Activator.CreateInstance needs a public parameterless
        // constructor.
        var type = typeof(ControlHeadKeyPadUserControl).Assembly.GetTypes()
            .Where(x => x.IsAssignableTo(typeof(ControlHeadKeyPadUserControl)))
            .FirstOrDefault(x => x.GetCustomAttributes().OfType<ControlHeadAttribute>().Any(c => c.Id == controlHeadId));

        return type == null ? null : (ControlHeadUserControl)Activator.CreateInstance(type);
    }
}

public abstract class ControlHeadDisplayUserControl : UserControl
{
    public static object CreateByControlHeadId(string controlHeadId)
    {
        // This is the same lookup as the keypad version, applied to display controls.
        var type = typeof(ControlHeadDisplayUserControl).Assembly.GetTypes()
            .Where(x => x.IsAssignableTo(typeof(ControlHeadDisplayUserControl)))
            .FirstOrDefault(x => x.GetCustomAttributes().OfType<ControlHeadAttribute>().Any(c => c.Id == controlHeadId));

        return type == null ? null : (ControlHeadUserControl)Activator.CreateInstance(type);
    }
}
