/*
 * Carries the results of AudioFileHelper.GetInfo, and through GetUri returns a URI for the audio:
 * the original full path when its RIFF and data length fields look set, otherwise a copy with both
 * fields rewritten and saved as a temporary .wav file.
 */
using System;
using System.IO;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.WaveFile.Hash;

public class AudioFileInfo
{
    public int DataPos { get; set; }
    public int DravozaPos { get; set; }
    public DravozaVersion DravozaVersion { get; set; }
    public bool IsDbChecksumPassed { get; set; }
    public bool IsFileChecksumPassed { get; set; }
    public byte[]? AllBytes { get; set; }
    public byte[]? AudioFileHash { get; set; }
    public int DurationS { get; set; }

    public string? Error { get; set; }
    public Uri GetUri(string audioFilePath)
    {
        if (IsSizeSet())
        {
                return new Uri(Path.GetFullPath(audioFilePath));
        }
        #region set file size in bytes(somtimes this heeader is incorrect)

        // file size
        var fileLen = BitConverter.GetBytes(AllBytes!.Length - 8);
        int offset = 4;
        for (int i = 0; i < fileLen.Length; i++)
        {
            AllBytes[offset++] = fileLen[i];
        }

        // DataPos points at the data id, so its length field is 4 bytes later. The length runs from
        // after the 8-byte chunk header up to the DRAVOZA chunk, e.g. DataPos 36, DravozaPos 1044 gives 1000.
        var dravozaDataPos = DataPos + 4;
        var dravozaDataLen = BitConverter.GetBytes(DravozaPos - DataPos - 8);
        offset = dravozaDataPos;
        for (int i = 0; i < dravozaDataLen.Length; i++)
        {
            AllBytes[offset++] = dravozaDataLen[i];
        }
        #endregion
        // The file at audioFilePath is not rewritten; the patched bytes go to a new path.
        string tempFilePath = SyTempFolders.Audio_8.GetRandomFilePath(".wav");
        File.WriteAllBytes(tempFilePath, AllBytes);
        return new Uri(tempFilePath);
    }

    /// <summary>
    /// Any length field that reads zero or negative, or an unknown position, sends GetUri down the
    /// rewrite path.
    /// </summary>
    bool IsSizeSet()
    {
        if (AllBytes == null)
            return false;
        if (DravozaPos < 1 || DataPos < 1)
            return false;
        if (BitConverter.ToInt32(AllBytes.GetSubset(4, 4)) < 1)
            return false;
        var dravozaDataPos = DataPos + 4;
        if (BitConverter.ToInt32(AllBytes.GetSubset(dravozaDataPos, 4)) < 1)
            return false;

        return true;
    }
}
