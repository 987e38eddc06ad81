/*
 * Computes a memory pressure score from managed heap size, available physical memory and heap
 * growth since the previous computation. The result is cached for ComputationInterval
 * milliseconds. Until 6000 ms have passed after type initialization, reads return 0.
 */
using System;
using System.Diagnostics;
using BradaVan.Common.Performance.MemoryLimits;

namespace BradaVan.Global.Performance
{
    public static class MemoryPressure
    {
        public const int ComputationInterval = 6000;

        static ulong __lastApproxMemory = (ulong)GC.GetTotalMemory(false);
        static readonly Stopwatch lastPressureMetricComputationTimer = new Stopwatch();
        static float __lastPressureMetricComputation = 0;
        private static readonly bool Is32Bit = IntPtr.Size == 4;
        /// <summary>
        /// In 32-bit processes the limit is fixed, 1536 MB after division; otherwise it is total
        /// physical memory.
        /// </summary>
        private const ulong _32BitMemoryLimit = 1610612736;
        private const ulong _BytesInMb = 1048576;
        private static readonly ulong AbsoluteMemoryLimit;
        private static readonly ulong AbsoluteMemoryLimitMb;

        static MemoryPressure()
        {
            AbsoluteMemoryLimit = (Is32Bit ? _32BitMemoryLimit : GetAbsoluteMemoryLimit());
            AbsoluteMemoryLimitMb = (AbsoluteMemoryLimit / _BytesInMb);

            lastPressureMetricComputationTimer.Start();
        }

        public static float MemoryPressureMetric
        {
            get
            {
                if (lastPressureMetricComputationTimer.ElapsedMilliseconds < ComputationInterval)
                {
                    return __lastPressureMetricComputation;
                }
                lastPressureMetricComputationTimer.Restart();

                ulong management = (ulong)GC.GetTotalMemory(false);
                ulong managementMb = (management / _BytesInMb);
                ulong os = MemoryStatsProvider.GetAvailablePhysicalMemory() / _BytesInMb;
                ulong physicalMb = Math.Min(os, (AbsoluteMemoryLimitMb - managementMb));

                // Space term: 500 MB managed against 1000 MB available gives 550 / 1000 + 0.2 =
                // 0.75.
                float spaceComponent = (float)(((ulong)(managementMb * 1.1)) / (double)physicalMb) + .2f;

                // Growth term: a heap rising from 400 MB to 500 MB gives (1.25 - 1) * 8 + 1 = 3,
                // for a metric of 0.75 * 3 = 2.25. An unchanged heap gives 1, and a shrinking heap
                // pulls the metric below the space term.
                float trimComponent = ((float)(management / (double)__lastApproxMemory) - 1) * 8 + 1;

                __lastPressureMetricComputation = spaceComponent * trimComponent;
                __lastApproxMemory = management;

                return __lastPressureMetricComputation;
            }
        }

        private static ulong GetAbsoluteMemoryLimit()
        {
            return MemoryStatsProvider.GetTotalPhysicalMemory();
        }
    }
}
