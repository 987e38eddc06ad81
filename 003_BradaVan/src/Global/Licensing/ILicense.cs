using System.Xml.Serialization;

namespace BradaVan.Global.Licensing
{
	/// <summary>
	/// Base interface for any license.
	/// </summary>
	public interface ILicense
	{
		/// <summary>
		/// An implementation may or may not want to include a computer's system ID in the license to verify
		///  that the license can only be used on this machine. This is an interface for the software that
		///  enters and stores the licenses.
		/// </summary>
		[XmlIgnore]
		string SystemID { get; set; }
	}
}
