using System;

namespace BradaVan.Radius.Client.Common.Devices
{
    /// <summary>
    /// A DeviceId is consists of a sitId and an itemId, where the itemId is unique within that site.  Currently, every site consists of a single device.
    /// </summary>
    /// <remarks>
    /// This is currently a struct and therefore implements the proper value type overrides of Equals, GetHashCode, '=='.
    /// NOTE:  A struct cannot extend a class; it must be declared directly (no static casting or '.as' like there was in AS3).
    /// </remarks>
    public struct DeviceId:System.IComparable, System.IEquatable<DeviceId>
    {
        #region globals
        /// <summary>
        /// Site ID is in the upper 32 bits and item ID in the lower 31. Example: 21474836487 (5
        /// &lt;&lt; 32 | 7) is site 5, item 7.
        /// </summary>
        private readonly long _backingField;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the DeviceId struct for a given deviceId.
        /// </summary>
        /// <param name="id">The (internal site/item) ID of the device.</param>
        public DeviceId(long id)
        {
            _backingField = id;
        }
        #endregion

        /// <summary>
        /// The site ID this device lives in.
        /// </summary>
        public int SiteId
        {
            get { return (Int32)(_backingField >> 32); }
        }

        /// <summary>
        /// The item ID of this device.
        /// </summary>
        public int ItemId
        {
            // Bit 31 of the low word is masked off and so plays no part in ItemId, equality or
            // ordering.
            get { return (Int32)(_backingField & Int32.MaxValue); }
        }

        #region Public methods
        /// <summary>
        /// The internal ID, encoding siteId and itemId.  Useful for passing back to the server.
        /// </summary>
        public long InternalId
        {
            get => _backingField;
        }

        public bool Equals(DeviceId other)
        {
            return other.SiteId == SiteId && other.ItemId == ItemId;
        }

        /// <summary>
        /// Orders by site, then by item. obj must be a boxed DeviceId; anything else, or null,
        /// throws on unboxing.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = (DeviceId)obj;
            if (other.SiteId < SiteId)
            {
                return 1;
            }
            else if (other.SiteId > SiteId)
            {
                return -1;
            }
            else
            {
                if (other.ItemId < ItemId)
                {
                    return 1;
                }
                else if (other.ItemId > ItemId)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Returns a string representation of this deviceId in the form SiteId.ItemId.  Useful for debugging.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return $"{SiteId}.{ItemId}";
        }

        /// <summary>
        /// Returns a string representation of this device id.  N will provide the numeric (consolidated) representation.
        /// </summary>
        /// <param name="format">A format indicator; currently only N is recognized.</param>
        /// <returns></returns>
        public string ToString(string format)
        {
            // Only the exact string "N" selects the raw long; null or any other format gives
            // "SiteId.ItemId".
            if (format == "N")
            {
                return _backingField.ToString();
            }
            return ToString();
        }
        #endregion
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Built from the same SiteId and ItemId as equality. Example: site 5, item 7 gives
            // 858592.
            return SiteId * 171717 + ItemId;
        }
        
        public static bool operator == (DeviceId c1, DeviceId c2)
        {
            return c1.Equals(c2);
        }

        public static bool operator != (DeviceId c1, DeviceId c2)
        {
            return !c1.Equals(c2);
        }
    }
}
