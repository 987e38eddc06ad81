using System.Collections.Generic;

namespace BradaVan.Global.Diagnostics {
    /// <summary>
    /// Package of data received by the '<see cref="OnCollectDiagnosticData(CollectDiagnosticDataEventArgs)"/>' event of the '<see cref="IDiagnosticService"/>'
    /// </summary>
    public class CollectDiagnosticDataEventArgs : System.EventArgs {

        /// <summary>
        /// Enumeration of enumerations of data points
        /// </summary>
        /// <value>
        /// The diagnostic sources.
        /// </value>

        public List<IEnumerable<DiagnosticDataPoint>> DiagnosticSources { get; } = new List<IEnumerable<DiagnosticDataPoint>>();
    }
}
