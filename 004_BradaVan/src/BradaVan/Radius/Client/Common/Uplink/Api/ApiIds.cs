/*
 * Holds the fixed endpoint IDs that address each server-side API as a PDU recipient. Each ID is
 * parsed from a literal and passed through ToBigEndian, and All gathers them so a transport can
 * register under every one.
 */
using System;
using BradaVan.Global.ExtensionClasses;

namespace BradaVan.Radius.Client.Common.Uplink.Api
{
	/// <summary>
	///     Endpoint IDs of the APIs (PDU recipient IDs).
	/// </summary>
	public static class ApiIds
	{
		public static Guid Auth = Guid.Parse("BE3389E3-110A-4469-AEC3-F7F6E6D50FD0").ToBigEndian();
		public static Guid Admin = Guid.Parse("B0B6B6A1-4619-45CB-883B-6476F4CC8582").ToBigEndian();
		public static Guid Test = Guid.Parse("B0061027-7142-4FE3-AD31-13FAEB8F9583").ToBigEndian();
		public static Guid Rdis = Guid.Parse("A26AEE42-3A83-4B30-ABA3-11708FC16E62").ToBigEndian();
		public static Guid Channels = Guid.Parse("3BBDAD5E-F6F4-4E74-993E-C6D6FCB6851B").ToBigEndian();
		public static Guid Media = Guid.Parse("BD8F38F5-1D21-4DEF-A3E1-D8A700451AFE").ToBigEndian();
		public static Guid Devices = Guid.Parse("3604F2BE-D01D-4D75-9B84-C8AAC0EB1E46").ToBigEndian();
		public static Guid Usermanager = Guid.Parse("134CD391-53E3-42D6-BAA7-3F6F97D4BA41").ToBigEndian();
		public static Guid Zonemanager = Guid.Parse("290F3008-63F8-41E1-862D-84F862BF2669").ToBigEndian();

		/// <summary>
		/// Static field initializers run in the order they are written, so All must stay below the
		/// individual fields. If it were moved above them, it would hold default Guids.
		/// </summary>
		public static Guid[] All = new[]
		{
			Auth,
			Admin,
			Test,
			Rdis,
			Channels,
			Media,
			Devices,
			Usermanager,
			Zonemanager
		};
	}
}
