/*
 * Moves a stream past a RIFF/WAVE header to the first byte of data. It checks the RIFF and WAVE
 * ids, then steps through the chunks, skipping each one by its stored length, until it finds the
 * data id and skips that chunk's length field. A short read or a wrong id returns false and leaves
 * the stream wherever reading stopped.
 */
using System;
using System.Text;

namespace BradaVan.Common.Audio.WaveFile;

public static class WaveHeaderSkipper
{
    public static bool TrySkipToBeginningOfSamples(System.IO.Stream s)
    {
        var buffer = new byte[4];
        // check beginning of header
        if (s.Read(buffer, 0, 4) != 4)
        {
            return false;
        }
        if (Encoding.ASCII.GetString(buffer) != "RIFF")
        {
            return false;
        }
        s.Seek(4, System.IO.SeekOrigin.Current);
        if (s.Read(buffer, 0, 4) != 4)
        {
            return false;
        }
        if (Encoding.ASCII.GetString(buffer) != "WAVE")
        {
            return false;
        }

        // find beginning of data chunk by	iterating through all chunks	until	data	is	found

        while (true)
        {
            if (s.Read(buffer, 0, 4) != 4)
            {
                return false;
            }
            if (Encoding.ASCII.GetString(buffer) == "data")
            {
                s.Seek(4, System.IO.SeekOrigin.Current);
                return true;
            }
            else
            {
                if (s.Read(buffer, 0, 4) != 4)
                {
                    return false;
                }
                s.Seek(BitConverter.ToInt32(buffer, 0), System.IO.SeekOrigin.Current);
            }
        }
    }
}
