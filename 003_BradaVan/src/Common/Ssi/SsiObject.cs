/*
 * A minimal name-and-id reference used for deserialized child objects. FillSsiNode adds nothing,
 * so these objects carry no attributes of their own.
 */
using System;

namespace BradaVan.Common.Ssi
{
    internal class SsiObject : ISsiObject
    {
        internal SsiObject(string displayName, Guid id)
        {
            SsiObjectId = id;
            DisplayName = displayName;
        }

        public Guid SsiObjectId { get; }
        public string DisplayName { get; }

        public void FillSsiNode(ISsiNode node)
        {
        }
    }
}
