using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using BradaVan.Common.Visual.SyTree;

namespace BradaVan.Radius.Client.Main.Users.UserEditor
{
    public partial class UsersEditorView : UserControl
    {
        /// <summary>
        /// Where the left button went down on a node; null when no drag can start.
        /// </summary>
        private Point? _dragStart;

        /// <summary>
        /// Class name differs from this file's name; it pairs with UsersEditorView.xaml through
        /// x:Class.
        /// </summary>
        public UsersEditorView()
        {
            InitializeComponent();
        }

        private SyTreeVM TreeVM => ((UsersEditorVM)DataContext).SyTreeVM;

        private static SyTreeNodeVM NodeAt(object source) => (source as FrameworkElement)?.DataContext as SyTreeNodeVM;

        /// <summary>
        /// The selection goes through SyTreeVM, which finishes a running rename first and may refuse
        /// the change; a refused change is marked handled.
        /// </summary>
        private void Tree_OnPreviewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is not SyTreeNodeVM node)
                return;
            TreeVM.SelectedNode = node;
            e.Handled = TreeVM.SelectedNode != node;
        }

        private void Tree_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _dragStart = NodeAt(e.OriginalSource) != null ? e.GetPosition(Tree) : null;
        }

        /// <summary>
        /// A drag starts once the pointer passes the system drag distance; the dropped node is read
        /// from the selection by the view model.
        /// </summary>
        private void Tree_OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_dragStart == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            var moved = e.GetPosition(Tree) - _dragStart.Value;
            if (Math.Abs(moved.X) <= SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(moved.Y) <= SystemParameters.MinimumVerticalDragDistance)
                return;
            _dragStart = null;
            if (TreeVM.AllowDrag())
                DragDrop.DoDragDrop(Tree, new DataObject(DataFormats.Text, TreeVM.DragDropID ?? ""), DragDropEffects.Move);
        }

        private void Tree_OnDragOver(object sender, DragEventArgs e)
        {
            var node = NodeAt(e.OriginalSource);
            e.Effects = node != null && TreeVM.AllowDrop(node, e.Data.GetData(DataFormats.Text) as string)
                ? DragDropEffects.Move
                : DragDropEffects.None;
            e.Handled = true;
        }

        private void Tree_OnDrop(object sender, DragEventArgs e)
        {
            var node = NodeAt(e.OriginalSource);
            if (node != null)
                TreeVM.Drop(node, e.Data.GetData(DataFormats.Text) as string);
            e.Handled = true;
        }

        /// <summary>
        /// The name box appears when a rename starts; it is focused with its text selected once it is
        /// shown.
        /// </summary>
        private void NameBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var box = (TextBox)sender;
            if (box.IsVisible)
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    box.SelectAll();
                    Keyboard.Focus(box);
                }), DispatcherPriority.Render);
        }

        /// <summary>
        /// Enter and leaving the box both commit the new name.
        /// </summary>
        private void NameBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                NodeAt(sender)?.RenameFinished();
                e.Handled = true;
            }
        }

        private void NameBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            NodeAt(sender)?.RenameFinished();
        }
    }
}
