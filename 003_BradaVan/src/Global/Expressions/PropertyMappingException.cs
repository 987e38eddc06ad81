using System;
using System.Text;
using System.Runtime.Serialization;

namespace BradaVan.Global.Expressions {
    /// <summary>
    /// An exception that is thrown by property mapping
    /// </summary>
    [Serializable]
    public class PropertyMappingException : Exception {
        /// <summary>
        /// Null unless set by the map-name constructors. It is stored under "MapName" when
        /// serialized.
        /// </summary>
        public string MapName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMappingException"/> class.
        /// </summary>
        public PropertyMappingException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMappingException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public PropertyMappingException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMappingException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner exception.</param>
        public PropertyMappingException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMappingException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="map">The mapping that triggered the exception.</param>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner exception.</param>
        public PropertyMappingException(IPropertyMap map, string message, Exception inner) : this(map.Name, message, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMappingException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="mapName">The name of the mapping that triggered the exception.</param>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner exception.</param>
        public PropertyMappingException(string mapName, string message, Exception inner) : base(message, inner) {
            // Only this constructor sets MapName; the constructor taking a map passes map.Name
            // here, so that map must not be null.
            MapName = mapName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyMappingException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        protected PropertyMappingException(SerializationInfo info, StreamingContext context) : base(info, context) {
            // The key must match the one written in GetObjectData; a stored null comes back as
            // null.
            MapName = info.GetString("MapName");
        }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">
        ///   <paramref name="info" /> is a null reference (Nothing in Visual Basic).</exception>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Base data (message, inner exception, stack) goes first, so deserialization can
            // rebuild it before MapName is read.
            base.GetObjectData(info, context);
            // Renaming this key breaks reading back previously serialized instances.
            info.AddValue("MapName", MapName);
        }
    }
}
