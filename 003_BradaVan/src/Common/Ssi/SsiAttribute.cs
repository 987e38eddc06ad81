/*
 * A read-only named value whose Value calls a stored delegate on every read. The fixed-value
 * constructor wraps its value in a closure and keeps the given type. The accessor constructor
 * marks the type Unknown and leaves the value live.
 */
using System;

namespace BradaVan.Common.Ssi
{

    internal readonly struct SsiAttribute : ISsiAttribute
    {
        private readonly Func<object> _accessor;
        private readonly SsiPrimitiveType _type;

        internal SsiAttribute(string displayName, SsiPrimitiveType type, object value)
        {
            DisplayName = displayName;
            _type = type;
            _accessor = () => value;
        }

        internal SsiAttribute(string displayName, Func<object> accessor)
        {
            _accessor = accessor;
            _type = SsiPrimitiveType.Unknown;
            DisplayName = displayName;
        }

        public string DisplayName { get; }

        /// <summary>
        /// Returns null when no accessor was given, which is how the action markers added by
        /// SsiNode.AddAction read.
        /// </summary>
        public object Value => _accessor?.Invoke();
    }
}
