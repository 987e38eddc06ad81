using System;
using System.Collections.Generic;

namespace BradaVan.Common.Ssi
{
    /// <summary>
    /// A list that shows its items as the child objects of its own node.
    /// </summary>
    public class SsiSetList<T> : List<T>, ISsiSet where T : ISsiObject
    {
        public Guid SsiObjectId { get; } = Guid.NewGuid();
        public string DisplayName { get; private set; } = typeof(T).Name + "s";

        public void SetDisplayName(string displayName)
        {
            DisplayName = displayName;
        }

        public void FillSsiNode(ISsiNode node)
        {
            node.AddAttribute("Count", () => Count);
            foreach (var item in ToArray())
                node.AddObject(item);
        }
    }
}
