using System;
using System.Linq;
using System.Runtime.Serialization;

namespace BradaVan.Global.Diagnostics {
    /// <summary>
    /// Points of data collected from the '<see cref="IHasDiagnosticMetadata"/>' by '<see cref="IDiagnosticService"/>'
    /// </summary>
    [Serializable]
    public struct DiagnosticDataPoint : ISerializable {
        /// <summary>
        /// As a struct, default(DiagnosticDataPoint) has a null object, key and value, and a zero
        /// priority value.
        /// </summary>
        private readonly IHasDiagnosticMetadata _object;
        private readonly string _key;
        private readonly object _value;
        private readonly DataPointPriority _priority;

        /// <summary>
        /// Initializes a new instance with default priority
        /// </summary>
        public DiagnosticDataPoint(IHasDiagnosticMetadata @object, string key, object value)
            : this(@object, key, value, DataPointPriority.Verbose) {
        }

        /// <summary>
        /// Initializes a new instance 
        /// </summary>
        public DiagnosticDataPoint(IHasDiagnosticMetadata @object, string key, object value, DataPointPriority priority) {
            _object = @object;
            _key = key;
            _value = value;
            _priority = priority;
        }

        /// <summary>
        /// Initializes a new instance with serialized data
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        public DiagnosticDataPoint(SerializationInfo info, StreamingContext context) {
            // Keys here must match those written in GetObjectData.
            _key = info.GetString("Key");
            // Value comes back as its string form, so its original type is lost after a round
            // trip; for example, an int 42 returns as "42".
            _value = info.GetString("Value");
            _priority = (DataPointPriority)info.GetValue("Priority", typeof(DataPointPriority));
            // Round-tripping requires the collecting object itself to be serializable.
            _object = (IHasDiagnosticMetadata)info.GetValue("Object", typeof(IHasDiagnosticMetadata));
        }

        /// <summary>
        /// Populates a <see cref="SerializationInfo" /> with the data of this data point.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo" /> to populate with data.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("Key", _key);
            // Stored as ToString(); a null value stays null.
            info.AddValue("Value", _value?.ToString());
            info.AddValue("Priority", _priority);
            info.AddValue("Object", _object);
        }

        /// <summary>
        /// The class instance collecting the data
        /// </summary>
        /// <value>
        /// The object.
        /// </value>
        public IHasDiagnosticMetadata Object {
            get { return _object; }
        }

        /// <summary>
        /// The key to uniquely identify the the point of information
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public string Key {
            get { return _key; }
        }

        /// <summary>
        /// The value of the information gathered
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value {
            get { return _value; }
        }

        /// <summary>
        /// The priority/verbose level of the information gathered
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        public DataPointPriority Priority {
            get { return _priority; }
        }
    }
}
