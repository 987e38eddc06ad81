/*
 * Models a raw input frame holding a type, an optional case id, a payload, a creation time and an
 * id, and converts it to and from a length-prefixed binary record. A Rif file is a header from
 * GetRifFileHeader followed by serialized records, which TrySkipHeader and
 * DeserializeFromRifBuffer read back. An id can also carry a 32-bit sequence number in its last
 * four bytes, marked by fixed values in bytes 10 and 11.
 */
using System;
using System.IO;
using System.Text;
using BradaVan.Global.FileIO;

namespace BradaVan.Global.Prot.RawInput
{
	public class Rif
	{
		public byte                                     RifVersion          { get; private set; }
		public RifType                                  Type                { get; set; }
		public string                                   CaseId              { get; set; }
		public AsnObj                                   DecodedAsnObj       { get; set; }
		public byte[]                                   Data                { get; private set; }

		public DateTime                                 Created             { get; private set; }
		public Guid                                     Id                  { get; private set; }

		public static Rif DeserializeFromRifBuffer(byte[] rifBuffer)
		{
			EnsureAvailable(rifBuffer, 0, 1);
			// Serialized records start with a 10-byte text marker beginning with a carriage
			// return, which is skipped. A buffer without the marker is read from its first byte.
			var pos = (rifBuffer[0] == '\r') ? 10 : 0;
			EnsureAvailable(rifBuffer, pos, 3);
			var rif = new Rif();
			var rifVersion = rifBuffer[pos++];
			if ((rifVersion & 0xF0) >= 0x20)
			{
				throw new BadDataException(string.Format("Cannot construct Rif Frame from version {0:X2}", rifVersion));
			}

			var majorVersion = (byte)(rifVersion >> 4);
			rif.RifVersion = rifVersion;
			rif.Type = (RifType)rifBuffer[pos++];
			// A non-zero flag byte means a length byte and that many case id bytes follow.
			if (rifBuffer[pos++] != 0)
			{
				EnsureAvailable(rifBuffer, pos, 1);
				var caseLength = rifBuffer[pos++];
				EnsureAvailable(rifBuffer, pos, caseLength);
				rif.CaseId = Encoding.Default.GetString(rifBuffer, pos, caseLength);
				pos += caseLength;
			}

			EnsureAvailable(rifBuffer, pos, 4);
			var length = BitConverter.ToInt32(rifBuffer, pos);
			// A negative length passes this check but is then rejected by EnsureAvailable.
			if(length > MaxDataLength)
			{
				throw new BadDataException("Rif data too large. Maximum supported Rif data size when loading a file is 16MB.");
			}
			pos += 4;
			EnsureAvailable(rifBuffer, pos, length);
			rif.Data = new byte[length];
			Array.Copy(rifBuffer, pos, rif.Data, 0, length);
			pos += length;

			// Major version 0 stores the creation time as 4-byte seconds and version 1 as 8-byte
			// milliseconds since the epoch; any other major version was rejected above.
			switch (majorVersion)
			{
				case 0x0:
					EnsureAvailable(rifBuffer, pos, 4);
					var createdAsTimeStamp = BitConverter.ToUInt32(rifBuffer, pos);
					pos += 4;
					rif.Created = Epoch.AddSeconds(createdAsTimeStamp).ToLocalTime();
					break;
				case 0x1:
					EnsureAvailable(rifBuffer, pos, 8);
					var createdAsTimeStamp1 = BitConverter.ToUInt64(rifBuffer, pos);
					pos += 8;
					rif.Created = Epoch.AddMilliseconds(createdAsTimeStamp1).ToLocalTime();
					break;
			}

			EnsureAvailable(rifBuffer, pos, 16);
			var guidBytes = new byte[16];
			Array.Copy(rifBuffer, pos, guidBytes, 0, 16);
			rif.Id = new Guid(guidBytes);

			return rif;
		}

		private static void EnsureAvailable(byte[] buffer, int pos, int count)
		{
			// Written so that pos + count is never computed. With a 20-byte buffer, pos 18 and
			// count 4 fail because 18 > 16.
			if (count < 0 || pos < 0 || pos > buffer.Length - count)
			{
				throw new BadDataException("Rif data is truncated or malformed.");
			}
		}

		private Rif()
		{ }

		public Rif(Guid id, RifType type, byte[] data) : this(id, data)
		{
			Type = type;
		}

		public Rif(Guid id, byte[] data)
		{
			Data = data;
			Created = DateTime.Now;
			Id = id;
			// New frames are major version 1, which matches the 8-byte millisecond timestamp that
			// SerializeToRifBuffer writes.
			RifVersion = 0x10;
		}

		public Rif(byte[] data) : this(Guid.NewGuid(), data)
		{ }

		public void ReleaseData()
		{
			Data = null;
		}

		/// <summary>
		/// The kind is unspecified, so ToLocalTime on a value derived from it treats that value as
		/// UTC.
		/// </summary>
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0);

		private static readonly string RIF_HEAD = "RIF1\r\n";
		public byte[] SerializeToRifBuffer()
		{
			bool hasCaseId = CaseId != null;
			var bufferSize = 
				4 + // Length
				10 + // Header
				1 + // Rif Version
				1 + // Rif Type
				1 + // CaseId flag
				4 + // Data length
				(Data == null ? 0 : Data.Length) + // Data
				8 + // Created
				16; // Id
			if (hasCaseId)
			{
				if (CaseId.Length > 255)
				{
					throw new ArgumentException("case length mustbe 255 characters or less");
				}
				// The extra byte holds the case id length. The id is written with
				// Encoding.Default, using its character count as the byte count.
				bufferSize += 1 + CaseId.Length; // CaseId flag and CaseId string
			}
			var buffer = new byte[bufferSize];
			// The leading length excludes its own four bytes. RiffileRifConstructor reads it and
			// then passes the rest to DeserializeFromRifBuffer.
			Array.Copy(BitConverter.GetBytes(bufferSize - 4), buffer, 4);
			int pos = 4;
			// The marker is CR, LF, "*RIF-", the type as two hex digits, and "*", exactly 10
			// characters.
			Array.Copy(Encoding.Default.GetBytes(string.Format("\r\n*RIF-{0:X2}*", (byte)Type)), 0, buffer, pos, 10);
			pos += 10;
			// Forces major version 1 whatever RifVersion holds, because the timestamp below is
			// always 8-byte milliseconds.
			buffer[pos++] = (byte)(RifVersion | 0x10);
			buffer[pos++] = (byte)Type;

			buffer[pos++] = (byte) (hasCaseId ? 1 : 0);
			if (hasCaseId)
			{
				buffer[pos++] = (byte)CaseId.Length;
				Array.Copy(Encoding.Default.GetBytes(CaseId), 0, buffer, pos, CaseId.Length);
				pos += CaseId.Length;
			}

			var data = Data ?? new byte[0];
			Array.Copy(BitConverter.GetBytes(data.Length), 0, buffer, pos, 4);
			pos += 4;
			if (data.Length != 0)
			{
				Array.Copy(data, 0, buffer, pos, data.Length);
				pos += data.Length;
			}
			ulong createdTimeStamp = (ulong)(Created.ToUniversalTime() - Epoch).TotalMilliseconds;
			Array.Copy(BitConverter.GetBytes(createdTimeStamp), 0, buffer, pos, 8);
			pos += 8;
			Array.Copy(Id.ToByteArray(), 0, buffer, pos, 16);

			return buffer;
		}

		public static byte[] GetRifFileHeader(string description)
		{
			if(description.Length > 255)
			{ throw new ArgumentOutOfRangeException("description", "must be less than 256 characters long"); }

			var stream = new MemoryStream(100);
			stream.Write(Encoding.Default.GetBytes(RIF_HEAD), 0, RIF_HEAD.Length);
			stream.WriteByte(0x01);
			stream.WriteByte((byte)(description.Length));
			stream.Write(Encoding.Default.GetBytes(description), 0, description.Length);
			// A zero byte ends the field list, then three CRLF pairs end the header, the layout
			// TrySkipHeader expects.
			stream.Write(Encoding.Default.GetBytes("\0\r\n\r\n\r\n"), 0, 7);

			return stream.ToArray();
		}

		public static bool TrySkipHeader(Stream stream)
		{
			var rifHeadBuff = new byte[RIF_HEAD.Length];
			stream.Read(rifHeadBuff, 0, rifHeadBuff.Length);
			if (Encoding.Default.GetString(rifHeadBuff) != RIF_HEAD)
			{ return false; }

			// Each field is an id byte, a length byte and that many bytes; a zero id ends the
			// list.
			while (true)
			{
				var field = stream.ReadByte();
				if (field == 0)
				{ break; }
				var fieldLength = stream.ReadByte();
				if (field < 0 || fieldLength < 0)
				{ return false; }
				stream.Seek(fieldLength, SeekOrigin.Current);
				if (stream.AtEof())
				{ return false; }
			}

			var emptyLineBuff = new byte[6];
			stream.Read(emptyLineBuff, 0, 6);
			if(Encoding.Default.GetString(emptyLineBuff) != "\r\n\r\n\r\n")
			{ return false; }

			return true;
		}

		public static FileStream CreateRifFile(string fileName, string description)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(fileName) ?? "");

			var stream = File.Create(fileName);

			var header = GetRifFileHeader(description);
			stream.Write(header, 0, header.Length);
			return stream;
		}

		public void WriteToFile(FileStream fs)
		{
			var buff = SerializeToRifBuffer();
			fs.Write(buff, 0, buff.Length);
		}

		/// <summary>
		/// 16 MiB cap, also applied by RiffileRifConstructor to whole records. As a public static
		/// field, it can be changed at runtime.
		/// </summary>
		public static int MaxDataLength = 0x1000000;

		public static uint? GetSequenceNumber(Rif rif)
		{
			return GetSequenceNumber(rif.Id);
		}

		public static uint? GetSequenceNumber(Guid id)
		{
			var bytes = id.ToByteArray();
			// A sequenced id has 10 in the low nibble of byte 10 and 0xAA in byte 11. Bytes 12 to
			// 15 hold the number, most significant first.
			if ((bytes[10] & 0xF) == 10)
			{
				if (bytes[11] == 0xAA)
				{
					return (uint)(((uint)bytes[12] << 24) | ((uint)bytes[13] << 16) | ((uint)bytes[14] << 8) | ((uint)bytes[15]));
				}
			}
			return null;
		}

		public static bool IsSequenced(Rif rif)
		{
			return IsSequenced(rif.Id);
		}

		public static bool IsSequenced(Guid id)
		{
			var bytes = id.ToByteArray();
			return
				(bytes[10] & 0xF) == 10 &&
				bytes[11] == 0xAA;
		}

		public static byte[] GetSequenceStart()
		{
			var ret = Guid.NewGuid().ToByteArray();
			// The counter starts at 0xFFFFFFFF, so the first GetNextSequenceId wraps it to 0.
			ret[10] = (byte)((ret[10] & 0xF0) + 10);
			ret[11] = 0xAA;
			ret[12] = 0xFF;
			ret[13] = 0xFF;
			ret[14] = 0xFF;
			ret[15] = 0xFF;
			return ret;
		}

		/// <summary>
		/// Increments the counter inside source in place and returns the result as a Guid. FF FF FF
		/// FF becomes 00 00 00 00, and 00 00 00 05 becomes 00 00 00 06.
		/// </summary>
		public static Guid GetNextSequenceId(ref byte[] source)
		{
			var val = (source[12] << 24) | (source[13] << 16) | (source[14] << 8) | (source[15]);
			++val;
			source[12] = (byte)((val >> 24) & 0xFF);
			source[13] = (byte)((val >> 16) & 0xFF);
			source[14] = (byte)((val >> 8) & 0xFF);
			source[15] = (byte)((val) & 0xFF);
			return new Guid(source);
		}
	}
}
