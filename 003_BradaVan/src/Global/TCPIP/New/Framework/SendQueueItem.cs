using System.Threading.Tasks;

namespace BradaVan.Global.TCPIP.New.Framework; 

/// <summary>
/// Pairs a command with the task its sender can await for the send outcome.
/// </summary>
internal class SendQueueItem<T> {
	public SendQueueItem(T command) {
		Command = command;
		// Created together with the item, so whoever holds the item can await its completion from
		// the start.
		CompletionSource = new TaskCompletionSource<bool>();
	}
	/// <summary>
	/// Completion source that gets notified once the data has been sent successfully, or failed to send
	/// because of a send failure or client disconnect
	/// </summary>
	public TaskCompletionSource<bool> CompletionSource { get; private set; }
	/// <summary>
	/// Command-specific to each derived class
	/// </summary>
	public T Command { get; private set; }
}
