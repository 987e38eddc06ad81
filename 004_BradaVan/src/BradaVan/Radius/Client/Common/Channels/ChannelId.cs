/*
 * Packs a site number into the high 32 bits and an item number into the low bits of a single long.
 * Both parts are exposed and drive equality, ordering, hashing and the text form.
 */
using System;

namespace BradaVan.Radius.Client.Common.Channels
{
    public struct ChannelId : IComparable, IEquatable<ChannelId>
    {
        readonly long _backingField;
        public ChannelId(long id)
        {
            _backingField = id;
        }
        
        public int SiteId { get { return (int)(_backingField >> 32); } }
        /// <summary>
        /// The mask keeps the low 31 bits. Example: an id of 21474836487 (5 &lt;&lt; 32 plus 7)
        /// gives SiteId 5, ItemId 7, ToString "5.7" and hash 5*171717+7 = 858592.
        /// </summary>
        public int ItemId { get { return (int)(_backingField & (0x7fffffff)); } }
        public long InternalId { get { return _backingField; } }

        public bool Equals(ChannelId other)
        {
            return other.SiteId == this.SiteId && other.ItemId == this.ItemId;
        }
        public int CompareTo(object obj)
        {
            // Comparison orders by SiteId, then by ItemId. A null or non-ChannelId argument makes
            // this cast throw.
            var x = (ChannelId)obj;
            if (x.SiteId < this.SiteId) { return 1; }
            if (x.SiteId > this.SiteId) { return -1; }
            if (x.ItemId < this.ItemId) { return 1; }
            if (x.ItemId > this.ItemId) { return -1; }
            return 0;
        }
        public override string ToString()
        {
            return $"{SiteId}.{ItemId}";
        }
        public string ToString(string format)
        {
            if (format == "N")
            {
                // "N" gives the raw packed number; any other format falls back to the dotted form.
                return _backingField.ToString();
            }
            return this.ToString();
        }
        public override int GetHashCode()
        {
            return (this.SiteId * 171717) + this.ItemId;
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public static bool operator ==(ChannelId c1, ChannelId c2)
        {
            return c1.Equals(c2);
        }
        public static bool operator !=(ChannelId c1, ChannelId c2)
        {
            return !c1.Equals(c2);
        }
    }
}
