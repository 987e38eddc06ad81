/*
 * Declares a framer that cuts received bytes into frames and wraps outgoing data as a frame.
 */
using System.Collections.Generic;

namespace BradaVan.Common.Prot
{
    public interface IFramer
    {
        void Reset();
        IEnumerable<byte[]> ProcessData(byte[] buffer);
        IEnumerable<byte[]> ProcessData(byte[] data, int offset, int count);
        byte[] Frame(byte[] data);
    }
}
