using System;
using System.Windows.Input;

namespace BradaVan.Common.Visual.MVVM;

/// <summary>
/// ICommand that runs a delegate. Without a can-execute predicate it can always execute.
/// CanExecuteChanged follows WPF's CommandManager, so bound controls re-query on their own.
/// </summary>
public class RelayCommand : ICommand
{
  private readonly Action<object> _execute;
  private readonly Predicate<object> _canExecute;

  public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
  {
    _execute = execute;
    _canExecute = canExecute;
  }

  public event EventHandler CanExecuteChanged
  {
    add => CommandManager.RequerySuggested += value;
    remove => CommandManager.RequerySuggested -= value;
  }

  public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

  public void Execute(object parameter) => _execute(parameter);
}
