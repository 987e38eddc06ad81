namespace BradaVan.Global.Extensibility
{
	/// <summary>
	/// Represents the set of attributes that are after casting from the arrays in
	/// <see cref="IExtensionMetadataRaw"/>.
	/// </summary>
	public interface IExtensionMetadata
	{
		/// <summary>
		/// The typed view of one extension's metadata.
		/// </summary>
		int Priority { get; }
		string Key { get; }
		int Id { get; }
	}

	/// <summary>
	/// Metadata values arrive as arrays and are cast into the single values of IExtensionMetadata.
	/// </summary>
	interface IExtensionMetadataRaw
	{
		int[] Priority { get; }
		string[] Key { get; }
	}
}
