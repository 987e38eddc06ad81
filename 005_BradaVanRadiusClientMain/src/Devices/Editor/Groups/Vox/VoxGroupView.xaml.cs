/*
 * Holds no logic beyond the constructor loading the control's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.Vox;

public partial class VoxGroupView : UserControl
{
    public VoxGroupView()
    {
        InitializeComponent();
    }
}
