/*
 * Declares a disposable source returning a stream for a given stream id.
 */
using System;
using System.IO;

namespace BradaVan.Global.FilePlayer
{
    public interface IStreamProvider : IDisposable
    {
        Stream GetStream(string streamId);
    }
}
