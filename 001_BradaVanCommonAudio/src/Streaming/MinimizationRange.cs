/*
 * A range from StartPos to EndPos that the stream reader computes from an MNZS chunk.
 * MinimizationRanges collects these ranges in an SsiSetList for the sinks.
 */
using BradaVan.Common.Ssi;
using System;
using System.Buffers.Binary;
using System.Net.Sockets;

namespace BradaVan.Common.Audio.Streaming
{
    public class MinimizationRange : ISsiObject
    {
        public Guid SsiObjectId { get; } = Guid.NewGuid();
        public string DisplayName { get => $"{StartPos} - {EndPos}"; }

        public void FillSsiNode(ISsiNode node)
        {

        }

        public uint StartPos { get; set; }
        public uint EndPos { get; set; }
    }

    public class MinimizationRanges : SsiSetList<MinimizationRange>
    {
    }
}
