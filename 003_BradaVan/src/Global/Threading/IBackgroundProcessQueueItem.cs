/*
 * Declares a queued unit of background work: the function to run, the completion source for its
 * result, a stopwatch and a completion state.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Tasks;

using BradaVan.Global.Performance.Counters;

namespace BradaVan.Global.Threading
{
    public interface IBackgroundProcessQueueItem<TReturnType>
    {
        Func<TReturnType> Item { get; }
        TaskCompletionSource<TReturnType> Tcs { get; }
        Stopwatch Stopwatch { get; }
        bool IsComplete { get; }
    }
}
