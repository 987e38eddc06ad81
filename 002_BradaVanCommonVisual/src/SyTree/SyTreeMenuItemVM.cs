/*
 * Represents one context-menu entry as a command, a sub-menu header or a separator, fixed by the
 * constructor that built it. Command entries take text, shortcut, image and visibility from their
 * GUIAction and re-raise its Visibility change, which lets the owning container redo its separator
 * layout. The other kinds keep their own text and visibility.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Common.Visual.SyTree
{
    public class SyTreeMenuItemVM : ViewModelBase
    {
        #region fields
        private readonly string _text;
        private Visibility _visibility;
        #endregion

        public SyTreeMenuItemVM(GUIAction command)
        {
            Command = command;
            Command.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "Visibility")
                    OnPropertyChanged("Visibility");
            };
            this.SubItems = new SyTreeMenuItemContainerVM();
            Type = OTVTreeMenuItemVMType.Command;
        }

        public SyTreeMenuItemVM(string text)
        {
            _text = text;
            this.SubItems = new SyTreeMenuItemContainerVM();
            Type = OTVTreeMenuItemVMType.SubItemParent;
            _visibility = Visibility.Visible;
        }

        /// <summary>
        /// Separators get no SubItems container, so SubItems stays null for them.
        /// </summary>
        public SyTreeMenuItemVM()
        {
            Type = OTVTreeMenuItemVMType.Separator;
            _visibility = Visibility.Visible;
        }

        /// <summary>
        /// Sub-menu headers return the text they were built with, command entries the GUIAction's
        /// text, and separators an empty string.
        /// </summary>
        public string Text
        {
            get
            {
                if (_text == null)
                {
                    if (Command == null)
                        return "";
                    return Command.Text;
                }
                return _text;
            }
        }

        public string ShortCutText
        {
            get
            {
                if (Command == null)
                    return "";
                return Command.ShortCutText;
            }
        }

        public GUIAction Command { get; private set; }

        public Visibility Visibility
        {
            get
            {
                if (Command != null)
                    return Command.Visibility;
                return _visibility;
            }

            // Ignored for command entries, whose visibility belongs to the GUIAction; otherwise
            // PropertyChanged is raised only on an actual change.
            set
            {
                if (Command == null && _visibility != value)
                {
                    _visibility = value;
                    this.OnPropertyChanged("Visibility");
                }
            }
        }

        public Image Image
        {
            get
            {
                if (Command != null) return Command.Image;
                return null;
            }
        }



        public SyTreeMenuItemContainerVM SubItems { get; private set; }

        public OTVTreeMenuItemVMType Type { get; private set; }
    }
}
