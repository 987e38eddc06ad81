/*
 * Holds a mutable list of long ids giving channel order, initially empty.
 */
using System.Collections.Generic;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard
{
    public class DashboardAppearance
    {
        public List<long> ChannelOrder { get; } = new();
    }
}
