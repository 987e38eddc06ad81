/*
 * Declares a source returning all Dls values as strings.
 */
using System.Collections.Generic;


namespace BradaVan.Global.Tools
{
    public interface IDlsProvider
    {
        IEnumerable<string> GetAllDls();
    }
}
