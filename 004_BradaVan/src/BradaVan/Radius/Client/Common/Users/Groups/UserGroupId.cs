/*
 * Packs a site number and an item number into one long. For example, (3L << 32) | 5 gives SiteId
 * 3, ItemId 5, ToString "3.5", ToString("N") "12884901893" and hash 3 * 171717 + 5 = 515156.
 * Equality, ordering and hashing go by the two parts, not the raw long.
 */
using System;

namespace BradaVan.Radius.Client.Common.Users.Groups
{
	public struct UserGroupId :
		IComparable,
		IEquatable<UserGroupId>
	{
		private readonly long _backingField;

		public UserGroupId(long id)
		{
			_backingField = id;
		}

		public int SiteId => (int) (_backingField >> 32);
		/// <summary>
		/// The mask keeps the low 31 bits, so bit 31 of the long is not part of ItemId.
		/// </summary>
		public int ItemId => (int) (_backingField & 0x7FFFFFFF);
		public long InternalId => _backingField;

		public bool Equals(UserGroupId other)
		{
			return other.SiteId == SiteId && other.ItemId == ItemId;
		}

		public int CompareTo(object obj)
		{
			// Unboxing throws on null or on a non-UserGroupId argument. Ordering is by SiteId,
			// then ItemId.
			var other = (UserGroupId) obj;

			if (other.SiteId < SiteId)
				return 1;
			if (other.SiteId > SiteId)
				return -1;
			if (other.ItemId < ItemId)
				return 1;
			if (other.ItemId > ItemId)
				return -1;
			return 0;
		}

		public override string ToString()
		{
			return $"{SiteId}.{ItemId}";
		}

		public string ToString(string format)
		{
			if (format == "N")
				return _backingField.ToString();
			return ToString();
		}

		#region Equals and operators

		public override bool Equals(object obj)
		{
			// Uses the default struct equality, which compares _backingField, not the typed Equals
			// above.
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return SiteId * 171717 + ItemId;
		}

		public static bool operator ==(UserGroupId c1, UserGroupId c2)
		{
			return c1.Equals(c2);
		}

		public static bool operator !=(UserGroupId c1, UserGroupId c2)
		{
			return !c1.Equals(c2);
		}

		#endregion Equals and operators
	}
}
