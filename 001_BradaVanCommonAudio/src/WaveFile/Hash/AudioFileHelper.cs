/*
 * Reads a WAV file fully into memory and fills an AudioFileInfo with the data chunk position, a
 * duration in seconds and which DRAVOZA chunk version, if any, was found. When a version is found,
 * the bytes between the data chunk header and that chunk are hashed with the version's
 * calculators. The result is compared with the hash stored in the chunk and with a hash supplied
 * by the caller from a database.
 */
using System;
using System.Linq;
using System.Text;
using BradaVan.Common.Audio.WaveFile;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.WaveFile.Hash;

public static class AudioFileHelper
{
    private static readonly LogSource LS = LogSource.CreateDefault();

    /// <summary>
    /// Never throws. Failures land in Error, and a file without an DRAVOZA chunk returns with
    /// DravozaVersion None and both checks false.
    /// </summary>
    public static AudioFileInfo GetInfo(string audioFilePath, string? hashFromDb)
    {
        AudioFileInfo ret = new AudioFileInfo();
        if (!System.IO.File.Exists(audioFilePath))
        {
            ret.Error = $"File not found: {audioFilePath}";
            return ret;
        }
        try
        {
            byte[] b = System.IO.File.ReadAllBytes(audioFilePath);
            ret.AllBytes = b;

            // search data chunk
            var dataSearchBytes = Encoding.Default.GetBytes("data");
            var dataPos = b.SimpleSearch(dataSearchBytes, 16);
            ret.DataPos = dataPos;
            if (dataPos < 0)
            {
                ret.Error = $"data chunk not found: {audioFilePath}";
                return ret;
            }
            // Skips the 4-byte data id and the 4-byte length, so dataPos now indexes the first
            // sample byte; GetDuration reads the length just before it.
            dataPos += 8;

            ret.DurationS = GetDuration(b, dataPos);

            // find dravoza chunk type
            foreach (DravozaVersion dravoza in Enum.GetValues(typeof(DravozaVersion)).Cast<DravozaVersion>())
            {
                if (dravoza == DravozaVersion.None)
                    continue;
                var ss = dravoza.ToString().ToUpper();
                var searchBytes = Encoding.Default.GetBytes(ss);
                var dravozaPos = b.SimpleSearchBackwards(searchBytes, dataPos);
                if (dravozaPos > 0)
                {
                    ret.DravozaPos = dravozaPos;
                    ret.DravozaVersion = dravoza;
                    break;
                }
            }
            if (ret.DravozaVersion == DravozaVersion.None)
                return ret;
            // get bytes to hashing
            var bytesForHashing = b.GetSubset(dataPos, ret.DravozaPos - dataPos);
            var bytesWithHashFromAudioFile = b.GetSubset(ret.DravozaPos + 8, ret.DravozaVersion.GetSize());

            var hashFromFile = Convert.ToBase64String(bytesWithHashFromAudioFile);

            var hasheres = ret.DravozaVersion.GetHashCalculators();
            foreach (var hashCalculator in hasheres)
            {
                hashCalculator.AddToHash(bytesForHashing);
                hashCalculator.Finish();
                var calculatedHash = Convert.ToBase64String(hashCalculator.Hash);
                var calculatedHashWithoutXor = Convert.ToBase64String(hashCalculator.HashWithoutXor);

                // The database hash passes in either the xored or the plain form, while the file's
                // stored hash is compared only with the xored form.
                ret.IsDbChecksumPassed = hashFromDb == calculatedHash;
                if(!ret.IsDbChecksumPassed)
                    ret.IsDbChecksumPassed = hashFromDb == calculatedHashWithoutXor;

                ret.IsFileChecksumPassed = hashFromFile == calculatedHash;

                ret.AudioFileHash = bytesWithHashFromAudioFile;

                // The loop stops at the first calculator that passes either check; otherwise the
                // results of the last calculator tried stand.
                if (ret.IsDbChecksumPassed || ret.IsFileChecksumPassed)
                    break;
            }
            foreach (var hashCalculator in hasheres)
            {
                hashCalculator.Dispose();
            }
        }
        catch (Exception ex)
        {
            LS.WriteException(ex);
            ret.Error = ex.Message;
        }

        return ret;
    }

    private static int GetDuration(byte[] dataBytes, int dataIndex)
    {
        var bytesPerSecond = GetBytesPerSecond(dataBytes);
        if (bytesPerSecond <= 0)
            return 0;
        // The 32-bit value at dataIndex - 4 is the data chunk's size, e.g. 160000 bytes at 16000
        // bytes per second rounds to 10 seconds; a zero or missing rate gives 0.
        return (int)Math.Round((double)BitConverter.ToUInt32(dataBytes, dataIndex - 4) / bytesPerSecond);
    }

    private static int GetBytesPerSecond(byte[] dataBytes)
    {
        // searching fmt chunk (after RIFF WAVE)
        var ix = dataBytes.SimpleSearch(Encoding.ASCII.GetBytes("fmt "));
        // An fmt chunk found before offset 12 would overlap the RIFF header and is rejected; 16
        // bytes past the fmt id is the WAV byte-rate field.
        if (ix < 12)
            return 0;
        return BitConverter.ToInt32(dataBytes, ix + 16);
    }

}
