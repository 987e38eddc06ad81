/*
 * Turns incoming byte buffers into Rif frames for an IRifHandler. RifConstructor wraps each buffer
 * whole as one new frame of its configured type. RiffileRifConstructor parses a Rif file arriving
 * in arbitrary chunks. It skips the file header, then reads a 4-byte little-endian record size and
 * that many record bytes, deserializing each complete record and handing it to the handler.
 * Progress inside a record is kept in fields between Process calls, while an incomplete header is
 * kept as a remainder and retried with the next chunk.
 */
using System;
using System.Text;

namespace BradaVan.Global.Prot.RawInput
{
	public class RifConstructor : IRifConstructor
	{
		public IRifHandler RifHandler { get; set; }
		public RifType Type { get; set; }

		/// ctor
		public RifConstructor()
		{
			Type = RifType.Unknown;
		}

		/// ctor
		public RifConstructor(RifType type)
		{
			Type = type;
		}

		public virtual void Reset()
		{

		}

		public virtual void Process(byte[] rawData)
		{
			// Each buffer gets a new random id, the current time and version 0x10. Without a
			// handler, the frame is dropped.
			var rif = new Rif(rawData)
			{
				Type = Type
			};
			if (RifHandler != null)
			{
				RifHandler.HandleRif(rif);
			}
		}
	}

	public class RiffileRifConstructor : IRifConstructor
	{
		enum State
		{
			CapturingFileHeader,
			CapturingRifSize,
			CapturingRif
		};

		private byte[] _remainder = null;
		private State _state = State.CapturingFileHeader;

		private int _pos;
		private uint _rifSize;
		private byte[] _rif = null;

		public IRifHandler RifHandler { get; set; }

		public void Reset()
		{
			_remainder = null;
			_rif = null;
			_state = State.CapturingFileHeader;
		}

		public void Process(byte[] buff)
		{
			byte[] rawData;
			// Only an incomplete file header leaves a remainder, so the header is re-parsed from
			// its start once more bytes arrive.
			if (_remainder == null)
			{
				rawData = buff;
			}
			else
			{
				rawData = new byte[buff.Length + _remainder.Length];
				Array.Copy(_remainder, rawData, _remainder.Length);
				Array.Copy(buff, 0, rawData, _remainder.Length, buff.Length);
				_remainder = null;
			}
			int pos = 0;
			while(pos < rawData.Length)
			{
				switch (_state)
				{
					case State.CapturingFileHeader:
						var prevPos = pos;
						if (SkipHeader(rawData, ref pos))
						{
							_state = State.CapturingRifSize;
							_pos = 0;
							_rifSize = 0;
						}
						else
						{
							var remaining = rawData.Length - prevPos;
							_remainder = new byte[remaining];
							Array.Copy(rawData, prevPos, _remainder, 0, remaining);
							pos = rawData.Length;
						}
						break;

					case State.CapturingRifSize:
						// Shifting right on each byte leaves the first byte lowest. Bytes b0 b1 b2
						// b3 become b0 + b1<<8 + b2<<16 + b3<<24, and the previous record's size
						// is fully shifted out.
						_rifSize = (_rifSize >> 8) + ((uint)rawData[pos++] << 24);
						_pos++;
						if (_pos == 4)
						{
							if (_rifSize > Rif.MaxDataLength)
							{
								throw new BadDataException("Rif too large. Maximum supported Rif size when loading a file is 16MB.");
							}
							_state = State.CapturingRif;
							_pos = 0;
							_rif = new byte[_rifSize];
						}
						break;

					case State.CapturingRif:
						// Copies as much of the record as this chunk holds; the rest arrives in
						// later calls.
						var len = (int)Math.Min(_rifSize - _pos, rawData.Length - pos);
						if (_rif == null)
						{
							_state = State.CapturingRifSize;
							_pos = 0;
							continue;
						}
						Array.Copy(rawData, pos, _rif, _pos, len);
						pos += len;
						_pos += len;
						if (_pos == _rifSize)
						{
							RifComplete();
							_state = State.CapturingRifSize;
							_pos = 0;
							_rif = null;
						}
						break;
				}
			}
		}

		private void RifComplete()
		{
			var rif = Rif.DeserializeFromRifBuffer(_rif);
			// RifHandler must be set before any record completes.
			RifHandler.HandleRif(rif);
		}

		private static bool SkipHeader(byte[] rawData, ref int pos)
		{
			int remaining = rawData.Length - pos;

			// 13 bytes is the shortest possible header: the 6-byte signature, the zero terminator
			// and six bytes of blank lines.
			if(remaining < 13)
			{ return false; }

			if (Encoding.Default.GetString(rawData, pos, 6) != "RIF1\r\n")
			{ throw new FormatException("Invalid Rif file header format: RIF1\\r\\n not found."); }
			pos += 6;
			remaining -= 6;

			for (; ; )
			{
				if (remaining < 1)
				{ return false; }
				var field = rawData[pos++];
				--remaining;
				if (field == 0)
				{ break; }
				if(remaining < 1)
				{ return false; }
				var fieldLength = rawData[pos++];
				--remaining;
				if(remaining < fieldLength)
				{ return false; }
				pos += fieldLength;
				remaining -= fieldLength;
			}

			if (remaining < 6)
			{ return false; }

			if (Encoding.Default.GetString(rawData, pos, 6) != "\r\n\r\n\r\n")
			{ throw new FormatException("Invalid Rif file header format: \\r\\n\\r\\n\\r\\n not found."); }
			pos += 6;

			return true;
		}
	}
}
