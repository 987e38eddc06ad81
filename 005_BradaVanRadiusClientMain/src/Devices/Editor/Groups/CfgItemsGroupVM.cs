/*
 * Base for the device configuration tab pages: Header names the tab, subclasses raise Modified
 * through OnModified, and BeforeSave is a hook that does nothing unless a page overrides it.
 */
using System;
using BradaVan.Common.Visual.MVVM;
using ViewModelBase = BradaVan.Common.Visual.MVVM.ViewModelBase;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups
{
    public abstract class CfgItemsGroupVM : ViewModelBase
    {
        public abstract string Header { get; }

        public override string ToString()
        {
            return Header;
        }
        public event EventHandler Modified;

        protected void OnModified()
        {
            Modified?.Invoke(this,EventArgs.Empty);
        }

        public virtual void BeforeSave()
        {
        }
    }
}
