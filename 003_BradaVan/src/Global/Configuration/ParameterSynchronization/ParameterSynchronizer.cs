/*
 * Binds fields and properties marked with TParameterAttribute to named values from a parameter
 * store that a subclass supplies. Init loads the store once into AllParameters. Synchronize then
 * registers each marked member of an object under a computed name and assigns its current value.
 * When a subclass reports a change through ParameterChange, the new value is pushed to every
 * registered member that is still alive. Set converts the string to the member's type. Init is
 * expected to run before Synchronize: otherwise an error is logged, and every member is also
 * reported as not found.
 */
using System;
using System.Reflection;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Configuration.ParameterSynchronization
{
    /// <summary>
    /// Class to Synchronize Parameters between a Parameter Store and an Object's Properties and Fields.
    /// 
    /// You can add the type of how to Synchronize e.g. for a device type eParameterAttribute and let the system loop for all defined fields
    /// that match it and sync.
    /// </summary>
    /// <typeparam name="TParameterAttribute">The attribute to define that a property/member can be synchronized.</typeparam>
    /// <typeparam name="TParameterPrefixAttribute">
    /// The attribute to define a prefix for the parameter Store, which gets added before every parameter name
    /// </typeparam>
    public abstract class ParameterSynchronizer<TParameterAttribute, TParameterPrefixAttribute> : IParameterSynchronizer
        where TParameterAttribute : ParameterAttribute where TParameterPrefixAttribute : ParameterPrefixAttribute
    {
        /// <summary>
        /// Makes Init idempotent, so LoadParameters runs at most once per instance.
        /// </summary>
        private bool _initialized;

        protected abstract LogSource LS { get; }

        /// <summary>
        /// Load Parameters from the store.
        /// 
        /// The <paramref name="parameters"/> object gets passed and has to contain the results after this function.
        /// </summary>
        /// <param name="parameters">A <see cref="Dictionary{TKey,TValue}"/> to store the results in.</param>
        protected abstract void LoadParameters(IDictionary<string, string> parameters);

        public abstract void Update(string key, string value);

        /// <summary>
        /// Load all parameters from the specified store.
        /// </summary>
        public virtual void Init()
        {
            if (_initialized)
                return;

            LoadParameters(AllParameters);
            _initialized = true;
        }

        /// <summary>
        /// Maps a full parameter name to every member registered for it, possibly across many
        /// objects. Each list is locked whenever it is read or changed.
        /// </summary>
        private readonly ConcurrentDictionary<string, List<ParameterSynchronizationTarget>>
            _targets = new ConcurrentDictionary<string, List<ParameterSynchronizationTarget>>();

        /// <summary>
        /// Holds the values loaded by LoadParameters. Synchronize reads it to give newly registered
        /// members their first value.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> AllParameters = new ConcurrentDictionary<string, string>();

        public void Synchronize(object o)
        {
            // This only logs; registration still proceeds, so later ParameterChange calls still
            // reach these members.
            if (!_initialized)
            {
                LS.WriteError("Object was attempted to be synchronized with Parameters before they were loaded! type=" +
                              o.GetType().Name);
            }


            LS.WriteDebug("Synchronizing " + o.GetType().Name);

            var pre = "";
            // For example, PrefixName "Motor" becomes "Motor.", and "Motor." stays as it is.
            var pPref = o.GetType().GetCustomAttribute<TParameterPrefixAttribute>();
            if (pPref != null)
            {
                pre = pPref.PrefixName;
                if (!pre.EndsWith("."))
                {
                    pre += ".";
                }
            }

            // Covers public and non-public instance properties first, then fields, that carry
            // TParameterAttribute.
            foreach (var p in o.GetType()
                .GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.IsDefined(typeof(TParameterAttribute))).Cast<MemberInfo>()
                .Concat(o.GetType()
                    .GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                    .Where(p => p.IsDefined(typeof(TParameterAttribute)))))
            {
                var parameterAttribute = p.GetCustomAttribute<TParameterAttribute>();
                // For example, a field "_maxSize" in a class prefixed "Motor" becomes
                // "Motor.MaxSize", while Name ".Global.Speed" becomes "Global.Speed" with no
                // prefix.
                var pName = parameterAttribute.Name ?? GetNameFromPropertyName(p.Name);

                // . as first character means to use the name 'as it is'
                if (pName.StartsWith("."))
                    pName = pName.Substring(1);
                else
                    pName = pre + pName;

                if (!_targets.TryGetValue(pName, out var l))
                {
                    l = new List<ParameterSynchronizationTarget>();
                    _targets.TryAdd(pName, l);
                }

                lock (l)
                {
                    // The member is registered before the value lookup, so it stays subscribed to
                    // later changes even when the store has no value yet.
                    l.Add(new ParameterSynchronizationTarget
                    {
                        Obj = new WeakReference<object>(o),
                        Member = p
                    });

                    // already known, sync
                    if (AllParameters.TryGetValue(pName, out var value))
                    {
                        Set(o, p, value);
                        // Skips the "not found" error below once a value has been applied.
                        continue;
                    }

                    LS.WriteError($"Parameter '{pName}' not found!");
                }
            }
        }

        /// <summary>
        /// Examples: "Size" gives "Size", "maxSize" gives "MaxSize", "_size" gives "Size", "_"
        /// stays "_", and "_1x" gives "1x" because the digit is neither upper nor lower case.
        /// </summary>
        private string GetNameFromPropertyName(string name)
        {
            if (char.IsUpper(name[0]))
            {
                return name;
            }

            if (name[0] == '_')
            {
                if (name.Length > 1)
                    name = name.Substring(1);
                else
                    return name;
            }

            // size to Size, maxSize to MaxSize
            if (char.IsLower(name[0]))
            {
                return char.ToUpper(name[0]) + name.Substring(1);
            }

            return name;
        }

        /// <summary>
        /// Keys must match the registered full names exactly. The list is copied under the lock so
        /// that Set runs outside it, and targets whose objects were collected are removed as they
        /// are found.
        /// </summary>
        protected void ParameterChange(string key, string value)
        {
            if (!_targets.TryGetValue(key, out var l))
                return;

            ParameterSynchronizationTarget[] targets;

            lock (l)
                targets = l.ToArray();

            foreach (var pst in targets)
            {
                if (!pst.Obj.TryGetTarget(out var o))
                {
                    lock (l)
                    {
                        l.Remove(pst);
                    }

                    continue;
                }

                Set(o, pst.Member, value);
            }
        }

        /// <summary>
        /// Picks the destination type from the field or property. For bool, the result is true only
        /// for "1" or any casing of "true". For int, short and long, a parse failure gives 0. For
        /// string, the value is copied as is. Any other member type receives null.
        /// </summary>
        private void Set(object o, MemberInfo memberInfo, string value)
        {
            LS.WriteDebug("Setting " + o.GetType().Name + "." + memberInfo.Name + " = " + value);

            var destType = typeof(string);
            switch (memberInfo.MemberType)
            {
                case MemberTypes.Field:
                    destType = ((FieldInfo)memberInfo).FieldType;
                    break;
                case MemberTypes.Property:
                    destType = ((PropertyInfo)memberInfo).PropertyType;
                    break;
            }

            object newVal = null;
            if (destType == typeof(bool))
            {
                newVal = value == "1" || value.ToLower() == "true";
            }
            else if (destType == typeof(int))
            {
                newVal = int.TryParse(value, out var i) ? i : 0;
            }
            else if (destType == typeof(short))
            {
                newVal = short.TryParse(value, out var i) ? (object)i : (short)0;
            }
            else if (destType == typeof(long))
            {
                newVal = long.TryParse(value, out var i) ? (object)i : (long)0;
            }
            else if (destType == typeof(string))
            {
                newVal = value;
            }

            switch (memberInfo.MemberType)
            {
                case MemberTypes.Field:
                    ((FieldInfo)memberInfo).SetValue(o, newVal);
                    break;
                case MemberTypes.Property:
                    // A property without a setter is skipped without any message.
                    if (((PropertyInfo)memberInfo).SetMethod != null)
                    {
                        ((PropertyInfo)memberInfo).SetValue(o, newVal);
                    }

                    break;
            }
        }

        /// <summary>
        /// The object is held by a weak reference, so registering it does not keep it alive.
        /// ParameterChange removes the entry once the object is gone.
        /// </summary>
        private class ParameterSynchronizationTarget
        {
            internal WeakReference<object> Obj;
            internal MemberInfo Member;
        }
    }
}
