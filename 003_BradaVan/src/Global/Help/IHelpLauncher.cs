namespace BradaVan.Global.Help
{
	/// <summary>
	/// For class descriptions see <see cref="HelpLauncher"/>.
	/// </summary>
	public interface IHelpLauncher
	{
		/// <summary>
		/// Remembers a topic so that a later parameterless ShowHelp can use it.
		/// </summary>
		void SetLastTopic(string topic);

		void ShowHelp();

		void ShowHelp(string topic);
	}
}
