/*
 * Chooses each dashboard item's visual by its view model type. Channel items get a template that
 * creates a ChannelEditorView, and vch items get one that creates a VchDashboardItemView. Anything
 * else goes to the base selector. Both templates are built once per selector, in code, from a
 * FrameworkElementFactory.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem;
using BradaVan.Radius.Client.Main.Channels.Dashboard.VchDashboardItem;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard
{
    public class DashboardItemDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _channelTemplate;
        private readonly DataTemplate _vchTemplate;

        public DashboardItemDataTemplateSelector()
        {
            _channelTemplate = CreateDataTemplate(typeof(ChannelEditorView));
            _vchTemplate = CreateDataTemplate(typeof(VchDashboardItemView));
        }

        private static DataTemplate CreateDataTemplate(System.Type controlType)
        {
            var factory = new FrameworkElementFactory(controlType);
            return new DataTemplate { VisualTree = factory };
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The checks use the runtime type, so a subclass of either view model gets the same
            // template.
            if (item is ChannelDashboardItemVM)
                return _channelTemplate;

            if (item is VchDashboardItemVM)
                return _vchTemplate;

            return base.SelectTemplate(item, container);
        }
    }
}
