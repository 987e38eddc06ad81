using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using BradaVan.Common.Visual.MVVM.IO;

namespace BradaVan.Common.Visual.MVVM;

/// <summary>
/// Base of the view models: property change notification and the user dialogs. It holds no
/// resources, so it declares no Dispose; subclasses that need one declare their own.
/// </summary>
public abstract class ViewModelBase : INotifyPropertyChanged
{
  public event PropertyChangedEventHandler PropertyChanged;

  /// <summary>
  /// The dialogs shown to the user (file choosers, messages, text prompts). One instance serves
  /// every view model.
  /// </summary>
  protected static IOService Io { get; } = new WpfIOService();

  /// <summary>
  /// Without an argument the calling property's name is raised.
  /// </summary>
  protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
  {
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }

  /// <summary>
  /// Stores value in field and raises PropertyChanged for the property that property selects
  /// (for example <c>() => StatusText</c>). An equal value changes nothing and raises nothing.
  /// Returns whether the value changed.
  /// </summary>
  protected bool ChangeAndNotify<T>(ref T field, T value, Expression<Func<T>> property)
  {
    if (EqualityComparer<T>.Default.Equals(field, value))
      return false;
    field = value;
    OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
    return true;
  }
}
