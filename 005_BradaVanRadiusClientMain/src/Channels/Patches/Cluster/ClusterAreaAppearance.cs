/*
 * Keeps the layout of patch clusters for each site: a ClusterAppearance holds one channel's
 * position and angle offset as seen from one selected site. ClusterAreaAppearance keeps these in a
 * flat list and hands out the entry for a channel and site pair, creating it the first time that
 * pair is asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Reflection;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster
{
	public class ClusterAppearance : ICloneable
	{
		public int SelectedSiteId { get; set; }
		public long ChannelId { get; set; }
		public double XPos { get; set; }
		public double YPos { get; set; }
		public double AngleOffset { get; set; }

		public object Clone()
		{
			// Every property is a value type, so this shallow copy shares no state with its
			// source.
			return this.MemberwiseClone();
		}
	}

	public class ClusterAreaAppearance
	{
		public List<ClusterAppearance> ClusterAppearances { get; } = new List<ClusterAppearance>();
		/// <summary>
		/// Returns the stored entry for the pair, or adds one that copies the layout of the
		/// channel's entry with the lowest SelectedSiteId. For example, with entries at sites 3 and
		/// 5, a request for site 4 clones site 3's position.
		/// </summary>
		public ClusterAppearance GetClusterAppearanceByInternalChannelId(long internalChannelId, int selectedSiteId)
		{
			var orderedList = ClusterAppearances.Where(x => x.ChannelId == internalChannelId).OrderBy(y => y.SelectedSiteId);
			var existing = orderedList.FirstOrDefault(x => x.SelectedSiteId == selectedSiteId);

			if (existing != null)
			{
				return existing;
			}

			ClusterAppearance? newAppearance = null;

			var template = orderedList.FirstOrDefault();
			if (template != null)
			{
				newAppearance = (ClusterAppearance)template.Clone();
			}

			newAppearance = newAppearance ?? new ClusterAppearance()
			{
				ChannelId = internalChannelId
			};

			newAppearance.SelectedSiteId = selectedSiteId;

			ClusterAppearances.Add(newAppearance);
			return newAppearance;
		}
	}
}
