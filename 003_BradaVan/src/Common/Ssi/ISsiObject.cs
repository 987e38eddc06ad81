/*
 * Declares a self-describing object model in which each ISsiObject fills an ISsiNode with
 * attributes, child objects, named sets and invokable actions, keyed by a Guid id and shown by
 * display name. A tree of objects can then be walked node by node, and SsiPrimitiveType names the
 * kinds of value an attribute may hold.
 */
using System;
using System.Collections.Generic;

namespace BradaVan.Common.Ssi
{
    public interface ISsiAttribute
    {
        string DisplayName { get; }
        object Value { get; }
    }

    public interface ISsiNode
    {
        string DisplayName { get; }
        Guid SsiObjectId { get; }
        ISsiObject SsiObject { get; }
        IEnumerable<ISsiObject> ChildObjects { get; }
        IEnumerable<ISsiAttribute> Attributes { get; }
        IEnumerable<SsiAction> Actions { get; }
        /// <summary>
        /// Attributes are added as accessor delegates rather than values, so the node holds a way
        /// to read the value, not a copy of it.
        /// </summary>
        void AddAttribute(string displayName, Func<object> accessor);
        void AddObject(ISsiObject ssiObject);
        void AddSet(string displayName, ISsiSet ssiSet);
        void AddAction(string displayName, Action action);
        string GetLocalString();
    }

    public interface ISsiObject
    {
        Guid SsiObjectId { get; }
        string DisplayName { get; }
        /// <summary>
        /// This is the single point where an object adds its attributes, children and actions to
        /// the node passed in.
        /// </summary>
        void FillSsiNode(ISsiNode node);
    }

    public interface ISsiSet : ISsiObject
    {
        int Count { get; }
        void SetDisplayName(string displayName);
    }

    public enum SsiPrimitiveType
    {
        Unknown = 0,
        String = 1,
        Null = 2,
        Long = 3,
        Double = 4,
        Timespan = 5,
        DateTime = 6,
        Boolean = 7,
        Guid = 8,
    }
}
