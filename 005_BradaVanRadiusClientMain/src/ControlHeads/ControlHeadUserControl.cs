/*
 * Picks the user control type for a control head id by scanning this assembly for a
 * ControlHeadUserControl subclass whose ControlHeadAttribute has that id. It creates that type
 * with its parameterless constructor, or returns null when no type matches.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ControlHeads
{
    public abstract class ControlHeadUserControl : UserControl
    {
        public static object CreateByControlHeadId(string controlHeadId)
        {
            var type = typeof(ControlHeadUserControl).Assembly.GetTypes()
                .Where(x => x.IsAssignableTo(typeof(ControlHeadUserControl)))
                .FirstOrDefault(x => x.GetCustomAttributes().OfType<ControlHeadAttribute>().Any(y => y.Id == controlHeadId));
            if (type == null) return null;
            return (ControlHeadUserControl)Activator.CreateInstance(type);
        }
    }
}
