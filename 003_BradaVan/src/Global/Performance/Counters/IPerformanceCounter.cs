/*
 * Declares a family of disposable performance counters: processing time fed by samples in ticks,
 * time spans or stopwatches, queue lengths set directly, ratios held as numerator and denominator,
 * and rates raised by counts. A counter set supplies its counter definitions and is started either
 * enabled or disabled, and multi-instance counters create named instances.
 */
using System;
using System.Diagnostics;

namespace BradaVan.Global.Performance.Counters
{
    /// <summary>
    /// Base of every counter; disposing releases it.
    /// </summary>
    public interface IPerformanceCounter : IDisposable
    {
    }

    public interface IMultiInstance<out TCounter>
        where TCounter : IPerformanceCounter
    {
        TCounter CreateInstance(string name);
    }

    public interface IPerformanceCounterSet
    {
        System.Collections.Generic.IEnumerable<CounterDefinition> GetCounterCreationData();
        void InitializeDisabled();
        void InitializeEnabled();
    }

    public interface IProcessingTimeCounter : IPerformanceCounter
    {
        void AddSample(long ticks);
        void AddSample(TimeSpan timeSpan);
        void AddSample(Stopwatch stopwatch);

        /// <summary>
        /// Returns a disposable scope, meant to be wrapped around the timed work in a using block.
        /// </summary>
        IDisposable MonitorExecutionTime();
    }

    public interface IQueueLengthCounter : IPerformanceCounter
    {
        void SetLength(int length);
        void SetLength(long length);
    }

    public interface IRatioCounter : IPerformanceCounter
    {
        long Numerator { get; set; }
        long Denominator { get; set; }
    }

    public interface IProcessingRateCounter : IPerformanceCounter
    {
        void Increment();
        void IncrementBy(int count);
        void IncrementBy(long count);
    }
}
