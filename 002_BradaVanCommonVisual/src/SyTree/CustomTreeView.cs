using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Common.Visual.SyTree
{
	/// <summary>
	/// TreeView that announces a selection change before its SelectedItemChanged event. A
	/// PreviewSelectedItemChanged handler that sets Handled refuses the change, and
	/// SelectedItemChanged is then not raised.
	/// </summary>
	public class CustomTreeView : TreeView
	{
		public static readonly RoutedEvent PreviewSelectedItemChangedEvent = EventManager.RegisterRoutedEvent(
			"PreviewSelectedItemChanged", RoutingStrategy.Tunnel, typeof(RoutedPropertyChangedEventHandler<object>), typeof(CustomTreeView));

		public event RoutedPropertyChangedEventHandler<object> PreviewSelectedItemChanged
		{
			add => AddHandler(PreviewSelectedItemChangedEvent, value);
			remove => RemoveHandler(PreviewSelectedItemChangedEvent, value);
		}

		protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
		{
			var preview = new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, PreviewSelectedItemChangedEvent);
			RaiseEvent(preview);
			if (preview.Handled)
				return;
			base.OnSelectedItemChanged(e);
		}
	}
}
