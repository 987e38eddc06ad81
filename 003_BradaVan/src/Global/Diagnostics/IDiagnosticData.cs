/*
 * Declares how objects expose diagnostic data points, as metadata collected on request and, for
 * some, through an event, with priorities ranking data from verbose to essential.
 */
using System;
using System.Collections.Generic;

namespace BradaVan.Global.Diagnostics
{
    public interface IHasDiagnosticMetadata
    {
        IEnumerable<DiagnosticDataPoint> CollectDiagnosticMetadata();
    }

    public interface ICollectDiagnosticDataByEvent : IHasDiagnosticMetadata
    {
        event EventHandler<CollectDiagnosticDataEventArgs> CollectAdditionalDiagnosticData;
    }

    public enum DataPointPriority
    {
        Verbose = 0,
        Informational = 5,
        Essential = 10
    }
}
