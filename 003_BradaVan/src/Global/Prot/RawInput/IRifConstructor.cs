/*
 * Declares a raw-data processor that passes Rif objects to the handler set on it.
 */
using System.IO.Compression;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

using JetBrains.Annotations;


namespace BradaVan.Global.Prot.RawInput
{
    public interface IRifConstructor : IRawDataProcessor
    {
        IRifHandler RifHandler { get; set; }
    }
}
