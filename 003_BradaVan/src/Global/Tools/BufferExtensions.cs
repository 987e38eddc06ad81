using System;
using System.Linq;
using System.Text;

namespace BradaVan.Global.Tools;

/// <summary>
/// The BufferExtensions class represents extensions for byte arrays.
/// </summary>
public static class BufferExtensions
{
    /// <summary>
    /// Validates the given buffer, offset, and count parameters.
    /// </summary>
    /// <typeparam name="T">The type of the buffer.</typeparam>
    /// <param name="buffer">The buffer to validate.</param>
    /// <param name="offset">The offset to validate.</param>
    /// <param name="count">The count to validate.</param>
    /// <exception cref="System.ArgumentNullException">Thrown when buffer is null.</exception>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown when offset is less than 0 or greater than buffer.Length, or when count is less than 0 or offset + count is greater than buffer.Length.</exception>
    public static void ValidateOffsetAndCount<T>(this T[] buffer, int offset, int count)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException(nameof(buffer));
        }
        // offset may equal buffer.Length, which with count 0 describes an empty range at the end.
        if (offset < 0 || offset > buffer.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(offset), offset, "Must be non-negative less than buffer.Length");
        }
        if (count < 0 || offset + count > buffer.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(count), count, "count must be non-negative offset+count must be less than buffer.Length");
        }
    }

    /// <summary>
    /// Returns a lazily evaluated subset of the given buffer.
    /// </summary>
    /// <typeparam name="T">The type of the buffer.</typeparam>
    /// <param name="buffer">The buffer to create the subset from.</param>
    /// <param name="offset">The offset to start the subset from.</param>
    /// <param name="count">The number of elements to include in the subset.</param>
    /// <param name="useWeakReference">Whether to use a weak reference to the original buffer.</param>
    /// <returns>A lazily evaluated subset of the original buffer.</returns>
    public static Lazy<T[]> GetLazySubset<T>(this T[] buffer, int offset, int count, bool useWeakReference = false)
    {
        buffer.ValidateOffsetAndCount(offset, count);

        Func<T[]> bufferGetter;
        if (useWeakReference)
        {
            // With a weak reference the subset only stays reachable if the caller keeps the source
            // array alive; once it is collected the Lazy yields null.
            var bufWeakRef = new WeakReference<T[]>(buffer);
            bufferGetter = () =>
            {
                if (bufWeakRef.TryGetTarget(out var buf))
                {
                    return buf;
                }

                return null;
            };
        }
        else
        {
            bufferGetter = () => buffer;
        }

        // offset and count are checked now, but the copy happens on first Value access and reads
        // whatever the buffer holds then.
        return new Lazy<T[]>(() =>
        {
            var buf = bufferGetter();
            if (buf == null)
            {
                return null;
            }

            var ar = new T[count];
            Array.Copy(buf, offset, ar, 0, count);
            return ar;
        });
    }

    /// <summary>
    /// Returns a subset of the given buffer.
    /// </summary>
    /// <typeparam name="T">The type of the buffer.</typeparam>
    /// <param name="buffer">The buffer to create the subset from.</param>
    /// <param name="offset">The offset to start the subset from.</param>
    /// <param name="count">The number of elements to include in the subset.</param>
    /// <returns>A subset of the original buffer.</returns>
    public static T[] GetSubset<T>(this T[] buffer, int offset, int count)
    {
        buffer.ValidateOffsetAndCount(offset, count);

        var ar = new T[count];
        Array.Copy(buffer, offset, ar, 0, count);

        return ar;
    }

    /// <summary>
    /// Performs a simple search forwards in a buffer.
    /// </summary>
    /// <typeparam name="T">The type of the buffer.</typeparam>
    /// <param name="buffer">The buffer to search in.</param>
    /// <param name="search">The sub-buffer to search for.</param>
    /// <param name="startOffset">The offset to start searching at.</param>
    /// <returns>The index of the first occurrence of the sub-buffer, or -1 if not found.</returns>
    public static int SimpleSearch<T>(this T[] buffer, T[] search, int startOffset = 0)
    {
        for (var bufferIndex = startOffset; bufferIndex <= buffer.Length - search.Length; bufferIndex++)
        {
            if (search.SequenceEqual(buffer.GetSubset(bufferIndex, search.Length)))
            {
                return bufferIndex;
            }
        }
        return -1;
    }

    /// <summary>
    /// Performs a simple search backwards in a buffer.
    /// </summary>
    /// <typeparam name="T">The type of the buffer.</typeparam>
    /// <param name="buffer">The buffer to search in.</param>
    /// <param name="search">The sub-buffer to search for.</param>
    /// <param name="startOffset">The offset to start searching at.</param>
    /// <returns>The index of the first occurrence of the sub-buffer, or -1 if not found.</returns>
    public static int SimpleSearchBackwards<T>(this T[] buffer, T[] search, int startOffset = 0)
    {
        var	searchSize = search.Length;
        // Scans from the last possible start position down to startOffset, so the match returned
        // is the one nearest the end.
        for (var bufferIndex = buffer.Length - searchSize; bufferIndex >= startOffset; bufferIndex--)
        {
            // Each candidate position copies a new array; cost is roughly buffer length times
            // search length.
            var subBuffer = buffer.GetSubset(bufferIndex, searchSize);
            if (search.SequenceEqual(subBuffer))
            {
                return bufferIndex;
            }
        }
        return -1;
    }

    /// <summary>
    /// Retrieves a dump of the byte data.
    /// </summary>
    /// <param name="data">The byte array.</param>
    /// <returns>A string representation of the byte data.</returns>
    public static string GetDump(this byte[] data)
    {
        return data.GetDump(16, false);
    }

    /// <summary>
    /// Retrieves a dump of the byte data, using the specified parameters.
    /// </summary>
    /// <param name="data">The byte array.</param>
    /// <param name="addASCII">If true, adds ASCII characters at the end of each row.</param>
    /// <returns>A string representation of the byte data.</returns>
    public static string GetDump(this byte[] data, bool addASCII)
    {
        return data.GetDump(16, addASCII);
    }

    /// <summary>
    /// Retrieves a dump of the byte data, using the specified parameters.
    /// </summary>
    /// <param name="data">The byte array.</param>
    /// <param name="bytesPerRow">The number of bytes to display per row.</param>
    /// <returns>A string representation of the byte data.</returns>
    public static string GetDump(this byte[] data, int bytesPerRow)
    {
        return data.GetDump(bytesPerRow, false);
    }

    /// <summary>
    /// Retrieves a dump of the byte data, using the specified parameters.
    /// </summary>
    /// <param name="data">The byte array.</param>
    /// <param name="bytesPerRow">The number of bytes to display per row.</param>
    /// <param name="addASCII">If true, adds ASCII characters at the end of each row.</param>
    /// <returns>A string representation of the byte data.</returns>
    public static string GetDump(this byte[] data, int bytesPerRow, bool addASCII)
    {
        // Capacity estimate: three characters per byte plus room for the ASCII column and line
        // break.
        var result = new StringBuilder(bytesPerRow * 5);
        var byteCount = 0;
        var asciiBuffer = new StringBuilder(bytesPerRow + 5);

        for (var i = 0; i < data.Length; ++i)
        {
            var b = data[i];
            result.Append($"{b:x2} ");
            if (addASCII)
            {
                // Bytes outside 0x20..0x7F show as '.', keeping the ASCII column one character per
                // byte.
                asciiBuffer.Append(b is >= 0x20 and <= 0x7f ? (char)b : '.');
            }
            // byteCount cycles 0..bytesPerRow-1; reaching 0 means a row is full. A bytesPerRow of
            // 0 throws DivideByZeroException.
            byteCount = (byteCount + 1) % bytesPerRow;
            if (byteCount == 0)
            {
                if (addASCII)
                {
                    result.Append(asciiBuffer);
                }
                result.Append("\r\n");
                asciiBuffer.Clear();
            }
        }
        if ((data.Length % bytesPerRow) != 0)
        {
            // Pads a short last row with three spaces per missing byte so its ASCII column lines
            // up; e.g. 20 bytes at 16 per row pads 4 bytes with 12 spaces.
            result.Append(new string(' ', 3 * (bytesPerRow - (data.Length % bytesPerRow))));
            if (addASCII)
            {
                result.Append(asciiBuffer);
            }
            result.Append("\r\n");
        }
        // Drops the trailing "\r\n" of the last row; an empty input gives an empty string.
        if (result.Length > 1)
        {
            result.Remove(result.Length - 2, 2);
        }
        return result.ToString();
    }

    /// <summary>
    /// Unsafely compares two byte arrays.
    /// </summary>
    /// <param name="a1">Byte array 1.</param>
    /// <param name="a2">Byte array 2.</param>
    /// <returns>True if equal, otherwise false.</returns>
    public static unsafe bool UnsafeCompare(this byte[] a1, byte[] a2)
    {
        if (a1 == null || a2 == null || a1.Length != a2.Length)
        {
            return false;
        }

        fixed (byte* p1 = a1, p2 = a2)
        {
            var x1 = p1;
            var x2 = p2;
            var zz = a1.Length;

            // Compares 8 bytes at a time, then handles the 4-, 2- and 1-byte remainder from the
            // low bits of the length; e.g. length 15 does one long, then int, short and byte.
            for (var i = 0; i < zz / 8; i++, x1 += 8, x2 += 8)
            {
                if (*((long*)x1) != *((long*)x2))
                {
                    return false;
                }
            }

            if ((zz & 4) != 0)
            {
                if ((*((int*)x1)) != *((int*)x2))
                {
                    return false;
                }

                x1 += 4;
                x2 += 4;
            }

            if ((zz & 2) != 0)
            {
                if ((*((short*)x1)) != *((short*)x2))
                {
                    return false;
                }

                x1 += 2;
                x2 += 2;
            }

            if ((zz & 1) != 0)
            {
                if ((*x1) != *x2)
                {
                    return false;
                }
            }
        }

        return true;
    }
}
