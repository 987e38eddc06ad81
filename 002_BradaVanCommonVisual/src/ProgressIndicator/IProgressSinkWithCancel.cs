using System;

namespace BradaVan.Common.Visual.ProgressIndicator;

///// <summary>
///// Passed to long-running tasks to allow the task to report
///// its progress to the caller.
///// </summary>
public interface IProgressSinkWithCancel
{
  ///// <summary>
  ///// The user has requested that this operation stop.
  ///// </summary>
  event EventHandler Cancelled;

  ///// <summary>
  ///// Called when the amount of work done has increased.
  ///// </summary>
  ///// <param name="newPosition"> is the percentage of work
  ///// completed in the range [0, 100].</param>
  void ProgressUpdate(double newPosition);

  /// <summary>
  /// Separate from Cancelled, which only reports that the user asked to stop.
  /// </summary>
  void Remove();
}
