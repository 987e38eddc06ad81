/*
 * A contract for command triggers that are set up by handing them the FrameworkElement they work
 * from.
 */
using System.Windows;

namespace BradaVan.Common.Visual.MVVM.Command;

public interface ICommandTrigger {
	void Initialize(FrameworkElement source);
}
