/*
 * Declares a component that loads parameters through a dictionary of strings.
 */
using System.Collections.Generic;

namespace BradaVan.Global.Configuration.ParameterSynchronization
{
    public interface IParameterRetriever
    {
        void LoadParameters(IDictionary<string, string> parameters);
    }
}
