using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace BradaVan.Global.Tools;

/// <summary>
/// Extension methods for events.
/// </summary>
public static class EventExtensions
{
    /// <summary>
    /// Invokes an asynchronous event handler.
    /// </summary>
    /// <typeparam name="T">The type of the event arguments.</typeparam>
    /// <param name="handler">The event handler to invoke.</param>
    /// <param name="sender">The source object.</param>
    /// <param name="args">The event arguments.</param>
    /// <returns>A task representing the event handler operation.</returns>
    public static Task InvokeAsyncEvent<T>(this AsyncEventHandler<T> handler, object sender, T args)
    {
        if (handler == null)
        {
            return Task.CompletedTask;
        }
        // Each subscriber is called separately so each one's Task can be collected; a single
        // multicast call would return only the last Task.
        var allHandlers = handler.GetInvocationList();
        var allTasks = new Task[allHandlers.Length];
        for (var i = 0; i < allHandlers.Length; ++i)
        {
            // A handler that throws synchronously stops the loop and the later handlers are not
            // called.
            allTasks[i] = ((AsyncEventHandler<T>)allHandlers[i])(sender, args);
        }
        // The result completes only after every handler's Task finishes and carries their
        // exceptions together.
        return Task.WhenAll(allTasks);
    }

    /// <summary>
    /// Safely invokes an event handler.
    /// </summary>
    /// <param name="event">The event handler, which may be null.</param>
    /// <param name="sender">The source object.</param>
    /// <param name="e">The event arguments.</param>
    public static void SafeInvoke(this EventHandler @event, object sender, EventArgs e)
    {
        // The delegate is read once into the call, so a subscriber removed on another thread
        // between check and call cannot cause a null reference.
        @event?.Invoke(sender, e);
    }

    /// <summary>
    /// Safely invokes an event handler.
    /// </summary>
    /// <typeparam name="T">The type of the event arguments.</typeparam>
    /// <param name="event">The event handler, which may be null.</param>
    /// <param name="sender">The source object.</param>
    /// <param name="e">The event arguments.</param>
    public static void SafeInvoke<T>(this EventHandler<T> @event, object sender, T e) where T : EventArgs
    {
        @event?.Invoke(sender, e);
    }

    /// <summary>
    /// Safely invokes an event handler.
    /// </summary>
    /// <param name="event">The event handler, which may be null.</param>
    /// <param name="sender">The source object.</param>
    /// <param name="e">The event arguments.</param>
    public static void SafeInvoke(this PropertyChangedEventHandler @event, object sender, PropertyChangedEventArgs e)
    {
        @event?.Invoke(sender, e);
    }
}
