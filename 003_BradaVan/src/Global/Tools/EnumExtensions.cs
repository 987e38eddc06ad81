using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace BradaVan.Global.Tools;

/// <summary>
/// The EnumExtensions class represents extensions defined for an enum.
/// </summary>
internal static class EnumExtensions<T> where T : struct, IComparable, IConvertible
{
    /// <summary>
    /// Caches each enum constant with its value widened to long, so flag tests avoid repeated
    /// conversion.
    /// </summary>
    private class Entry
    {
        public Entry(FieldInfo field)
        {
            Value = (T)field.GetRawConstantValue();
            // Widening with ToInt64 throws OverflowException for ulong enums holding values above
            // long.MaxValue.
            LongValue = Value.ToInt64(CultureInfo.CurrentCulture);
            FieldInfo = field;
        }

        public T Value
        {
            get;
            private set;
        }
        public long LongValue
        {
            get;
            private set;
        }
        public FieldInfo FieldInfo
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// The static constructor rejects non-enum T once; any later use of that closed type then
    /// rethrows TypeInitializationException.
    /// </summary>
    static EnumExtensions()
    {
        if (!typeof(T).IsEnum)
        {
            throw new NotSupportedException("Only enum types are supported by EnumExtensions<T>");
        }

        // Only public static fields are the named constants of an enum, so this lists every
        // defined member.
        entries = typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public)
            .Select(f => new Entry(f))
            .ToArray();
    }

    public static bool IsDefined(T instance)
    {
        // Linear scan over all members; a combined flag value that is not itself a declared member
        // is reported as undefined.
        return entries.Select(e => e.Value).Contains(instance);
    }

    public static IEnumerable<T> AllSetFlags(T instance)
    {
        var longInstance = instance.ToInt64(CultureInfo.CurrentCulture);
        // A member with value 0 never matches, and a member combining several bits matches if any
        // one of them is set; a negative sign bit also fails the > 0 test.
        return entries.Where((t, i) => (longInstance & t.LongValue) > 0).Select(t => t.Value);
    }

    private static readonly Entry[] entries;

    /// <summary>
    /// Attribute lookups are built once per enum and attribute type pair and then served from a
    /// dictionary.
    /// </summary>
    public static class Metadata<TMeta> where TMeta : Attribute
    {
        static Metadata()
        {
            // Members sharing a value are grouped, and the first attribute found among them is
            // used for that value.
            metaEntries = entries.GroupBy(e => e.Value).ToDictionary(g => g.Key, g => g.Select(e => e.FieldInfo.GetCustomAttribute<TMeta>()).FirstOrDefault(a => a != null));
        }

        public static TMeta GetEntry(T key)
        {
            return metaEntries.TryGetValue(key, out var r) ? r : null;
        }

        private static readonly IDictionary<T, TMeta> metaEntries;
    }
}

/// <summary>
/// This class of extension methods allows use of the IsDefined() function to determine if the given enum instance is a
/// valid value. It is only applicable to enums in which the value as assigned matches the value of the enum instance.
/// For example, enum Foo { Alpha = 20, Beta = 30 }. Attempting to use this method on enums of other types (such as a
/// bitwise-defined enum) will result in unpredictable behavior.
/// </summary>
public static class EnumExtensions
{
    /// <summary>
    /// Determines if the given enum instance is a defined value.
    /// </summary>
    /// <param name="instance">The enum instance to examine.</param>
    /// <typeparam name="T">The exact type of the enum to examine.</typeparam>
    /// <returns>True if the enum is defined, false otherwise.</returns>
    public static bool IsDefined<T>(this T instance) where T : struct, IComparable, IConvertible
    {
        return EnumExtensions<T>.IsDefined(instance);
    }

    /// <summary>
    /// Gets the Description attribute from an enum value. If not set, then the ToString() form will be used instead.
    /// </summary>
    /// <typeparam name="T">The exact type of the enum.</typeparam>
    /// <param name="value">The enum value to get the description for.</param>
    /// <returns>The description attribute, or ToString() if there is no attribute.</returns>
    public static string GetDescription<T>(this T value) where T : struct, IComparable, IConvertible
    {
        return GetDescription<T, DescriptionAttribute>(value, d => d.Description);
    }

    /// <summary>
    /// Determines the set of flags that are set in an enum.
    /// </summary>
    /// <typeparam name="T">The exact type of the enum.</typeparam>
    /// <param name="instance">The instance of the enum to check the flags for.</param>
    /// <returns>A list of flags that are set in the given enum instance.</returns>
    public static IEnumerable<T> AllSetFlags<T>(this T instance) where T : struct, IComparable, IConvertible
    {
        return EnumExtensions<T>.AllSetFlags(instance);
    }

    /// <summary>
    /// Extracts specific attribute metadata from an enum value, using a resolver to retrieve user-visible data from that
    /// attribute. Returns the enum value ToString() if the value has no attribute of the specified type.
    /// </summary>
    /// <typeparam name="TEnum">The data type of the enum.</typeparam>
    /// <typeparam name="TAttributeType">The data type of the atribute to extract metadata from.</typeparam>
    /// <param name="value">The enum value to search for an attribute.</param>
    /// <param name="resolver">The resolver returning user-visible data from the attribute.</param>
    /// <returns>The result of the resolver, or the ToString() of the enum instance.</returns>
    public static string GetDescription<TEnum, TAttributeType>(this TEnum value, Func<TAttributeType, string> resolver) where TEnum : struct, IComparable, IConvertible where TAttributeType : Attribute
    {
        var attr = EnumExtensions<TEnum>.Metadata<TAttributeType>.GetEntry(value);
        // Falls back to the member name (or the number for undefined values) when the attribute is
        // absent.
        return attr == null ? value.ToString() : resolver(attr);
    }

    /// <summary>
    /// Extracts specific attribute metadata from an enum value, using a resolver to retrieve user-visible data from that
    /// attribute. Returns the specified default value if the enum value has no attribute of the given type.
    /// </summary>
    /// <typeparam name="TEnum">The data type of the enum.</typeparam>
    /// <typeparam name="TAttributeType">The data type of the atribute to extract metadata from.</typeparam>
    /// <typeparam name="TResult">The result type of the metadata.</typeparam>
    /// <param name="value">The enum value to search for an attribute.</param>
    /// <param name="selector">The resolver returning user-visible data from the attribute.</param>
    /// <param name="default">An optional default value of the result type to return if nothing is found.</param>
    /// <returns>The result of the resolver, or the 'default' value is nothing is found.</returns>
    public static TResult GetMetadata<TEnum, TAttributeType, TResult>(this TEnum value, Func<TAttributeType, TResult> selector, TResult @default = default) where TEnum : struct, IComparable, IConvertible where TAttributeType : Attribute
    {
        var attr = EnumExtensions<TEnum>.Metadata<TAttributeType>.GetEntry(value);
        return attr == null ? @default : selector(attr);
    }

    public static T GetValue<T>(this Enum enumeration)
    {
        // Converts the underlying value, e.g. to int or long; a target type too small for the
        // value throws OverflowException.
        return (T)Convert.ChangeType(enumeration, typeof(T));
    }
}
