using JetBrains.Annotations;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace BradaVan.Global.Expressions {
    /// <summary>
    /// Creates '<see cref="IPropertyMap"/>'s from expressions and property info
    /// </summary>
    public static class PropertyMap {
        /// <summary>
        /// Creates a property map from a reflection expression
        /// </summary>
        /// <param name="propertyInfo">A <see cref="PropertyInfo"/> that represents the member to map to</param>
        [NotNull]
        public static IPropertyMap CreateFromPropertyInfo([NotNull]PropertyInfo propertyInfo) {
            // Closes PropertyMap<,> over the declaring and property types and passes propertyInfo
            // to its constructor. The created type needs a matching constructor, otherwise
            // Activator throws.
            return (IPropertyMap)Activator.CreateInstance(typeof(PropertyMap<,>).MakeGenericType(propertyInfo.DeclaringType, propertyInfo.PropertyType), propertyInfo);
        }
    }
}
