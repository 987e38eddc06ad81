/*
 * View model for a closable document tab. Its close command raises Closed so the owner can detach
 * it, then calls Dispose, which subclasses override to release what they hold.
 */
using System;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Main.GuiFramework;

public class DocVM : ViewModelBase, IDisposable
{
    private bool _contentIsSelected;
    public bool CanClose { get; protected set; } = true;

    /// <summary>
    /// Because the constructor is internal, only code in this assembly can derive from and create
    /// documents.
    /// </summary>
    internal DocVM()
    {
        CloseCommand = new RelayCommand(_ => Close());
    }

    private void Close()
    {
        // Closed fires before Dispose, so handlers still see the document before it is disposed.
        Closed?.Invoke(this, EventArgs.Empty);
        Dispose();
    }

    public string Title { get; protected set; }

    public bool ContentIsSelected
    {
        get => _contentIsSelected;
        set
        {
            _contentIsSelected = value;
            OnPropertyChanged(nameof(ContentIsSelected));
        }
    }
    internal event EventHandler Closed;
    public ICommand CloseCommand { get; }
    public virtual void Dispose()
    {
    }
}
