/*
 * Builds one node of a display tree: a name, an id, named attribute values, references to child
 * objects, and named actions. Locally, an object fills a node through AddAttribute, AddObject,
 * AddAction and AddSet, and each of these creates its list on first use. Actions travel as
 * attributes whose names start with "!!!". The deserializing constructor therefore splits those
 * markers back out into actions that carry a name but no callback. GetLocalString renders the node
 * as indented text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BradaVan.Common.Ssi
{
    public class SsiNode : ISsiNode
    {
        private List<ISsiObject> _childObjects;
        private List<ISsiAttribute> _attributes;
        private List<SsiAction> _actions;

        public ISsiObject SsiObject { get; }
        public Guid SsiObjectId { get; }
        public string DisplayName { get; }
        public IEnumerable<ISsiObject> ChildObjects => _childObjects;
        public IEnumerable<ISsiAttribute> Attributes => _attributes;
        public IEnumerable<SsiAction> Actions => _actions;

        internal SsiNode(string displayName, Guid id, ISsiAttribute[] attributes, ISsiObject[] objects)
        {
            DisplayName = displayName;
            SsiObjectId = id;

            // Attributes whose names start with "!!!" are action markers, so they are kept out of
            // the visible attribute list.
            _attributes = attributes.Where(x => !x.DisplayName.StartsWith("!!!")).ToList();
            _childObjects = objects.ToList();
            // A rebuilt action keeps its prefixed name, for example "!!!Clear", and its Action
            // stays null because only names are transmitted.
            _actions = attributes.Where(x => x.DisplayName.StartsWith("!!!")).Select(x => new SsiAction()
            {
                DisplayName = x.DisplayName
            }).ToList();
        }

        /// <summary>
        /// The lists stay null here until an Add method runs, so ChildObjects, Attributes or
        /// Actions can return null.
        /// </summary>
        public SsiNode(ISsiObject ssiObject)
        {
            this.SsiObject = ssiObject;
            DisplayName = ssiObject.DisplayName;
            SsiObjectId = ssiObject.SsiObjectId;
        }

        public void AddAttribute(string displayName, Func<object> accessor)
        {
            if (_attributes == null)
                _attributes = new List<ISsiAttribute>();
            _attributes.Add(new SsiAttribute(displayName, accessor));
        }

        public void AddObject(ISsiObject ssiObject)
        {
            if (_childObjects == null)
                _childObjects = new List<ISsiObject>();
            _childObjects.Add(ssiObject);
        }

        public void AddAction(string displayName, Action action)
        {
            if (_actions == null)
                _actions = new List<SsiAction>();
            var a = new SsiAction() { Action = action, DisplayName = displayName };
            _actions.Add(a);
            // Also records a marker attribute with no accessor, so the action's name survives
            // serialization, which writes only attributes and child objects.
            AddAttribute("!!!" + displayName, null);
        }

        public string GetLocalString()
        {
            var s = new System.Text.StringBuilder(200);
            s.AppendLine(DisplayName);
            // A null list is treated as empty, so a node that has had nothing added still prints
            // its name.
            foreach (var item in _childObjects ?? Enumerable.Empty<ISsiObject>())
            {
                s.AppendLine("   " + item.DisplayName);
            }
            foreach (var item in _attributes ?? Enumerable.Empty<ISsiAttribute>())
            {
                s.AppendLine(String.Format("   -{0} = {1}", item.DisplayName, item.Value));
            }
            return s.ToString();
        }

        public void AddSet(string displayName, ISsiSet set)
        {
            // The set is renamed before it is added as a child, so the child shows the name given
            // here.
            set.SetDisplayName(displayName);
            AddObject(set);
        }
    }
}
