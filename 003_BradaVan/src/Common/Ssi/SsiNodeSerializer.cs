/*
 * Converts a node to and from a flat byte layout. The layout is the display name, then the id,
 * then a counted list of attributes (name, type byte, value text), then a counted list of child
 * objects (name, id). Values travel as their ToString text and are parsed back according to the
 * type byte. A rebuilt node therefore holds fixed values rather than live accessors, and its
 * children are bare name-and-id references. Serialize and Deserialize must keep exactly the same
 * field order.
 */
using BradaVan.Global.ExtensionClasses;
using BradaVan.Global.TCPIP.New.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BradaVan.Common.Ssi
{
    public class SsiNodeSerializer : IGenericSerializer<ISsiNode>
    {
        /// <summary>
        /// Maps a runtime type to its type byte. All integral types and decimal share Long, and
        /// float and double share Double. Any type not listed here is sent as Unknown.
        /// </summary>
        private readonly static Dictionary<Type, SsiPrimitiveType> __typeLookup = new Dictionary<Type, SsiPrimitiveType>()
        {
            {typeof(Int32), SsiPrimitiveType.Long},
            {typeof(UInt32), SsiPrimitiveType.Long},
            {typeof(Byte), SsiPrimitiveType.Long},
            {typeof(SByte), SsiPrimitiveType.Long},
            {typeof(Int16), SsiPrimitiveType.Long},
            {typeof(UInt16), SsiPrimitiveType.Long},
            {typeof(Int64), SsiPrimitiveType.Long},
            {typeof(UInt64), SsiPrimitiveType.Long},
            {typeof(Decimal), SsiPrimitiveType.Long},
            {typeof(Boolean), SsiPrimitiveType.Boolean},
            {typeof(Single), SsiPrimitiveType.Double},
            {typeof(Double), SsiPrimitiveType.Double},
            {typeof(String), SsiPrimitiveType.String},
            {typeof(TimeSpan), SsiPrimitiveType.Timespan},
            {typeof(DateTime), SsiPrimitiveType.DateTime},
            {typeof(Guid), SsiPrimitiveType.Guid},
        };

        public ISsiNode Deserialize(byte[] buffer)
        {
            var ms = new MemoryStream(buffer);
            var name = ms.DecodeString();
            var guid = ms.DecodeGuid();
            var atts = DecodeAttributes(ms);
            var objs = DecodeObjects(ms);
            return new SsiNode(name, guid, atts, objs);
        }

        public byte[] Serialize(ISsiNode item)
        {
            var ms = new MemoryStream();
            ms.EncodeString(item.DisplayName);
            ms.EncodeGuid(item.SsiObjectId);
            EncodeAttributes(ms, item.Attributes?.ToArray() ?? Array.Empty<ISsiAttribute>());
            EncodeObjects(ms, item.ChildObjects?.ToArray() ?? Array.Empty<ISsiObject>());
            return ms.ToArray();
        }

        private void EncodeAttributes(MemoryStream ms, ISsiAttribute[] atts)
        {
            // Each attribute is written as its name, then a type byte, then its value text;
            // DecodeAttributes reads them back in that order.
            ms.EncodeUint32B((uint)atts.Length);
            foreach (var att in atts.Where(x => x != null))
            {
                ms.EncodeString(att.DisplayName);
                // The type comes from the runtime type of the current Value, so an accessor
                // attribute is evaluated at this point; a null value gives Null.
                ms.EncodeUint8((int)GetSyPrimitiveType(att.Value));
                // A null value is written as empty text.
                ms.EncodeString((att.Value?.ToString() ?? ""));
            }
        }

        private ISsiAttribute[] DecodeAttributes(MemoryStream ms)
        {
            var numAttributes = ms.DecodeUint32B();
            // Every entry holds at least its type byte, so a count larger than the bytes left
            // cannot be valid; this stops a corrupt count from allocating a huge array.
            if (numAttributes > ms.Length - ms.Position)
                throw new InvalidDataException("Attribute count exceeds the remaining data.");
            var atts = new ISsiAttribute[numAttributes];
            for (int i = 0; i < numAttributes; i++)
            {
                var name = ms.DecodeString();
                // Reads the single type byte written by EncodeAttributes.
                var type = (SsiPrimitiveType)ms.ReadByte();
                var valStr = ms.DecodeString();
                var val = GetValueObject(type, valStr);
                // The rebuilt attribute holds the parsed value, fixed at decode time.
                var att = new SsiAttribute(name, type, val);
                atts[i] = att;
            }
            return atts;
        }

        private void EncodeObjects(MemoryStream ms, ISsiObject[] objs)
        {
            // Nulls are dropped before counting, so the written count matches the entries that
            // follow.
            var validObjs = objs.Where(x => x != null).ToArray();
            ms.EncodeUint32B((uint)validObjs.Length);
            foreach (var obj in validObjs)
            {
                ms.EncodeString(obj.DisplayName);
                ms.EncodeGuid(obj.SsiObjectId);
            }
        }

        private ISsiObject[] DecodeObjects(MemoryStream ms)
        {
            var numObjs = ms.DecodeUint32B();
            if (numObjs > ms.Length - ms.Position)
                throw new InvalidDataException("Object count exceeds the remaining data.");
            var objs = new ISsiObject[numObjs];
            for (int i = 0; i < numObjs; i++)
            {
                var name = ms.DecodeString();
                var guid = ms.DecodeGuid();
                // Each child comes back as an SsiObject that carries only a name and an id.
                objs[i] = new SsiObject(name, guid);
            }
            return objs;
        }

        /// <summary>
        /// A null value maps to Null, and a type missing from the lookup maps to Unknown through
        /// the caught KeyNotFoundException.
        /// </summary>
        private SsiPrimitiveType GetSyPrimitiveType(object value)
        {
            if (value == null)
                return SsiPrimitiveType.Null;
            try
            {
                return __typeLookup[value.GetType()];

            }
            catch (KeyNotFoundException)
            {

                return SsiPrimitiveType.Unknown;

            }
        }

        /// <summary>
        /// Turns transmitted text back into a value according to the type byte. A parse failure
        /// falls back to a fixed default instead of throwing; for example, a Long entry holding
        /// "abc" yields 0L. Booleans stay as text, and Unknown values come back bracketed, so "x"
        /// becomes "[x]".
        /// </summary>
        private static object GetValueObject(SsiPrimitiveType type, string valueStr)
        {
            switch (type)
            {
                case SsiPrimitiveType.String:
                    return valueStr;
                case SsiPrimitiveType.Null:
                    return null;
                case SsiPrimitiveType.Boolean:
                    return valueStr;
                case SsiPrimitiveType.Unknown:
                    return "[" + valueStr + "]";
                case SsiPrimitiveType.DateTime:
                    if (DateTime.TryParse(valueStr, out var dateTime))
                    {
                        return dateTime;
                    }
                    return new DateTime(2001, 1, 1);
                case SsiPrimitiveType.Double:
                    if (double.TryParse(valueStr, out var doubl))
                    {
                        return doubl;
                    }
                    return 0.0;
                case SsiPrimitiveType.Long:
                    if (long.TryParse(valueStr, out var lng))
                    {
                        return lng;
                    }
                    return 0L;
                case SsiPrimitiveType.Timespan:
                    if (TimeSpan.TryParse(valueStr, out var ts))
                    {
                        return ts;
                    }
                    return TimeSpan.FromDays(0);
                case SsiPrimitiveType.Guid:
                    if (Guid.TryParse(valueStr, out var guid))
                    {
                        return guid;
                    }
                    return Guid.Empty;

                // A type byte outside the known cases yields a placeholder string.
                default:
                    return "<Unsupported>";
            }
        }


    }
}
