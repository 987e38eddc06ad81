/*
 * View model of one patch menu button: a fixed kind and label, bindable Selected and Enabled
 * flags, and a mouse-down command that raises Clicked with the button as sender.
 */
using BradaVan.Common.Visual.MVVM;
using System;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu
{
    public class PatchMenuButtonVM : ViewModelBase
    {
        bool _selected;
        bool _enabled;

        public event EventHandler Clicked;

        public PatchMenuButtonVM(MenuButtonKind kind, string name)
        {
            Kind = kind;
            Name = name;
            MouseDownCommand = new GUIAction(_ => Clicked?.Invoke(this, EventArgs.Empty));
        }

        public MenuButtonKind Kind { get; }

        public string Name { get; }

        /// <summary>
        /// Both setters raise the change notification on every set, even when the value is
        /// unchanged.
        /// </summary>
        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                OnPropertyChanged("Enabled");
            }
        }

        public GUIAction MouseDownCommand { get; }
    }
}
