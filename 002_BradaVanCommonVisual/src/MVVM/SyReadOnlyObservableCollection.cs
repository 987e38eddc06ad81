using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace BradaVan.Common.Visual.MVVM;

/// <summary>
/// Read-only view over an ObservableCollection. ReadOnlyObservableCollection only exposes its
/// CollectionChanged event through the interface; CollectionChangedEvent publishes the same
/// changes as a public event, with this collection as sender.
/// </summary>
public class SyReadOnlyObservableCollection<T> : ReadOnlyObservableCollection<T>
{
  public SyReadOnlyObservableCollection(ObservableCollection<T> list) : base(list)
  {
  }

  public event NotifyCollectionChangedEventHandler CollectionChangedEvent;

  /// <summary>
  /// The interface event (collection views) is raised first, then CollectionChangedEvent.
  /// </summary>
  protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
  {
    base.OnCollectionChanged(args);
    CollectionChangedEvent?.Invoke(this, args);
  }
}
