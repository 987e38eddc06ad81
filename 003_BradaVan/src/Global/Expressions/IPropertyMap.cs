using System;

namespace BradaVan.Global.Expressions
{
	/// <summary>
	/// Strongly typed property accessor for one property of TObj; it is also equatable with the
	/// concrete PropertyMap.
	/// </summary>
	public interface IPropertyMap<TObj,
		TProp> : IEquatable<PropertyMap<TObj, TProp>>, IStringPropertyMap<TObj, TProp>, IPropertyMap<TObj>
	{
		TProp GetValue(TObj @object);
		void SetValue(TObj @object, TProp value);
	}

	/// <summary>
	/// Provides weakly typed member access to a property map. Due to the nature of expression trees, it is
	///  only possible to get or set values of type TProp with the properties this object provides, but it
	///  may make interacting with the property map more convenient if you are already treating targets as
	///  <see cref="object"/>.
	/// </summary>
	/// <typeparam name="TObj">The property map's target object type.</typeparam>
	public interface IPropertyMap<in TObj> : IPropertyMap, IStringPropertyMap<TObj>
	{
		/// <summary>
		/// Sets the value of the target property for the specified object.
		/// </summary>
		/// <param name="object">The object whose value should be set.</param>
		/// <param name="value">The new value.</param>
		void SetValue(TObj @object, object value);

		/// <summary>
		/// Gets the value of the target property for the specified object. This value will be boxed, so use 
		/// <see cref="PropertyMap{TObj,TProp}.GetValue"/> where possible.
		/// </summary>
		/// <param name="object">The object whose value should be fetched.</param>
		/// <returns>The target property's value for the specified object.</returns>
		object GetValueBoxed(TObj @object);
	}

	/// <summary>
	/// Untyped view used when neither the target nor the value type is known statically.
	/// </summary>
	public interface IPropertyMap : IStringPropertyMap
	{
		/// <summary>
		/// The <see cref="PropertyInfo.Name"/> of the target property.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the value of the target property for the specified object. This value will be boxed, so use 
		/// <see cref="PropertyMap{TObj,TProp}.GetValue"/> where possible.
		/// </summary>
		/// <param name="object">The object whose value should be fetched.</param>
		/// <returns>The target property's value for the specified object.</returns>
		object GetValue(object @object);

		/// <summary>
		/// Sets the value of the target property for the specified object.
		/// </summary>
		/// <param name="object">The object whose value should be set.</param>
		/// <param name="value">The new value.</param>
		void SetValue(object @object, object value);

	}

    /// <summary>
    /// Reads and writes a property through invariant culture strings, so the text does not depend
    /// on the local culture.
    /// </summary>
    public interface IStringPropertyMap
    {
        void SetFromInvariantString(object @object, string input);
        /// <summary>
        /// The default overload supplies a value when the input cannot be used.
        /// </summary>
        void SetFromInvariantString(object @object, string input, object @default);
        string GetAsInvariantString(object @object);
    }

    /// <summary>
    /// Adds a default overload whose default is typed as the property type, avoiding boxing.
    /// </summary>
    public interface IStringPropertyMap<in TObj, in TProp> : IStringPropertyMap<TObj>, IStringPropertyMap
    {
        void SetFromInvariantString(TObj @object, string input, TProp @default);
    }

    /// <summary>
    /// Contravariant on TObj, so a map for a base type can serve a derived type.
    /// </summary>
    public interface IStringPropertyMap<in TObj> : IStringPropertyMap
    {
        void SetFromInvariantString(TObj @object, string input);
        void SetFromInvariantString(TObj @object, string input, object @default);

        // ReSharper disable once UnusedMemberInSuper.Global
        new string GetAsInvariantString(TObj @object);
    }
}
