using System.IO;
using System.Text;

namespace BradaVan.Global.TCPIP.ProtocolUnits
{
	/// <summary>
	/// Summary description of RTPPacket.
	/// </summary>
	public class RTPPacket : OldProtocolPacket
	{
		private ushort		_sequenceNumber;
		private uint		_ssrc;
		private uint[]		_csrc;
		private RTPPayloadType	_payloadType;
		private uint		_timeStamp;
		private byte		_version;
		private bool		_paddingPresent;
		private bool		_markerSet;
		private bool		_headerExtensionPresent;
		private ProtocolBuffer	_headerExtension;
        

		/// <summary>
		/// Constructor for parsing RTP packet
		/// </summary>
		/// <param name="mem">Network byte order to try to parse</param>
		/// <param name="length">Total length of network byte order</param>
		public RTPPacket(MemoryStream mem, int length)
		{
			// Parsing starts at the stream's current position, and length counts from there, so
			// packets need not begin at offset 0.
			int packetStart = (int)mem.Position;
			int availableData = (int)(mem.Length - packetStart);
		
			// 12 is the size of the fixed RTP header.
			if (availableData < 12)
				throw new NotEnoughDataException("header too short");

			if (availableData < length) 
				throw new NotEnoughDataException("data too short");
			
			byte b1 = (byte)mem.ReadByte();
			// The top two bits hold the version, and only 2 is accepted.
			if (b1 >> 6 != 2) 
				throw new System.Exception("wrong version");
			
			_version = 2;
			_paddingPresent = (b1 >> 5 & 1) > 0;
			_headerExtensionPresent = (b1 >> 4 & 1) > 0;
			// The low four bits give 0–15 CSRC entries of 4 bytes each. For example, 3 entries
			// need a 24-byte header.
			byte nCSRCCount = (byte)(b1 & 0xF);
			
			if (length < nCSRCCount * 4 + 12) throw new NotEnoughDataException("header too short (CSRC portion)");

			b1 = (byte)mem.ReadByte();
			_markerSet = (b1 >> 7 & 1) > 0;
			_payloadType = (RTPPayloadType)(b1 & 0x7F);
			// Multi-byte fields are big-endian.
			_sequenceNumber = (ushort)(mem.ReadByte() * 256 + mem.ReadByte());
			_timeStamp = (uint)((mem.ReadByte()<<24) + (mem.ReadByte()<<16) + (mem.ReadByte()<<8) + mem.ReadByte());
			_ssrc = (uint)((mem.ReadByte()<<24) + (mem.ReadByte()<<16) + (mem.ReadByte()<<8) + mem.ReadByte());

			_csrc = new uint[nCSRCCount];
			
			for(int i=0; i<nCSRCCount; i++) 
			{
				_csrc[i] = (uint)((mem.ReadByte()<<24) + (mem.ReadByte()<<16) + (mem.ReadByte()<<8) + mem.ReadByte());
			}
			
			if(_headerExtensionPresent) 
			{
				// The 2-byte profile field is skipped to read the extension length, which counts
				// 32-bit words.
				mem.Position += 2;
				ushort extensionLength = (ushort)(mem.ReadByte() * 256 + mem.ReadByte());
				if(length - (mem.Position - packetStart) < extensionLength * 4) 
					throw new System.Exception("invalid extension header size");
				// Rewinding 4 bytes copies the extension including its own 4-byte header. For
				// example, length 2 gives (2 + 1) * 4 = 12 bytes.
				mem.Position -= 4;
				int len = (extensionLength + 1) * 4; 
				_headerExtension = new ProtocolBuffer(len);
				mem.Read(_headerExtension.Data, 0, len);
			}
			
			int hdrLen = (int)(mem.Position - packetStart);
			m_headerData = new ProtocolBuffer(hdrLen);
			
			// The header bytes just parsed are read again so HeaderData holds them raw.
			mem.Position = packetStart;
			mem.Read(HeaderData.Data, 0, hdrLen);
			
			// This starts as the payload length. The last padding byte counts itself. For example,
			// length 100, header 12 and pad byte 4 give a payload of 84.
			int paddingLen = length - hdrLen;
			if(_paddingPresent) 
			{
				mem.Position = packetStart + length - 1;
				byte padding = (byte)mem.ReadByte();
				if(padding == 0 || padding > paddingLen) 
					throw new System.Exception("invalid number of padding octets");
				paddingLen -= padding;
				// Return to the payload start after reading the padding count at the end.
				mem.Position = packetStart + hdrLen;
			}

			m_payloadData = new ProtocolBuffer(paddingLen);
			mem.Read(PayloadData.Data, 0, paddingLen);
		}

		public RTPPacket(byte[] data) : this(new MemoryStream(data), data.Length)
		{
		}

		/// <summary>
		/// The column titles line up with the fields in ReturnHeaderString.
		/// </summary>
		public static string ReturnHeaderCaptions()
		{
			return "V P X M #C PTYPE  SEQ#  xTIME    xSSRC    PLSIZ";
		}

		public string ReturnHeaderString()
		{
			StringBuilder rVal = new StringBuilder(80);

			rVal.Append(_version.ToString()+" ");
			rVal.Append((_paddingPresent?"X":" ")+" ");
			rVal.Append((_headerExtensionPresent?"X":" ")+" ");
			rVal.Append((_markerSet?"X":" ")+" ");
			rVal.Append($"{_csrc.Length,2} ");
			rVal.Append($"{_payloadType,6} ");
			rVal.Append($"{_sequenceNumber,5} ");
			rVal.Append($"{_timeStamp:x8} ");
			rVal.Append($"{_ssrc:x8} ");
			rVal.Append($"{m_payloadData.Data.Length,5} ");

			return rVal.ToString();
		}
		/// <summary>
		/// Gets or/sets the RTP protocol version.
		/// </summary>
		public byte Version
		{
			get
			{
				return _version;
			}
			set
			{
				_version = value;
			}
		}

		/// <summary>
		/// Gets or/sets if the RTP packet has padding.
		/// </summary>
		public bool PaddingPresent
		{
			get
			{
				return _paddingPresent;
			}
			set
			{
				_paddingPresent = value;
			}
		}

		/// <summary>
		/// Gets or/sets if the RTP packet has marker set.
		/// </summary>
		public bool MarkerSet
		{
			get
			{
				return _markerSet;
			}
			set
			{
				_markerSet = value;
			}
		}
		
		/// <summary>
		/// Gets/sets the RTP header extension present in the packet
		/// </summary>
		public bool HeaderExtensionPresent
		{
			get
			{
				return _headerExtensionPresent;
			}
			set
			{
				_headerExtensionPresent = value;
			}
		}
		
		
		/// <summary>
		/// Gets or/sets the packet sequence number.
		/// </summary>
		public ushort SequenceNumber
		{
			get
			{
				return _sequenceNumber;
			}
			set
			{
				_sequenceNumber = value;
			}
		}

		/// <summary>
		/// Gets or/sets the timestamp value.
		/// </summary>
		public uint TimeStamp
		{
			get
			{
				return _timeStamp;
			}
			set
			{
				_timeStamp = value;
			}
		}


		/// <summary>
		/// Gets or/sets the SSRC value.
		/// </summary>
		public uint Ssrc
		{
			get
			{
				return _ssrc;
			}
			set
			{
				_ssrc = value;
			}
		}

		/// <summary>
		/// Gets or/sets the CSRC value.
		/// </summary>
		public uint[] Csrc
		{
			get
			{
				return _csrc;
			}
			set
			{
				_csrc = value;
			}
		}

		/// <summary>
		/// Gets or/sets the payload type of the RTP packet
		/// </summary>
		public RTPPayloadType PayloadType
		{
			get
			{
				return _payloadType;
			}
			set
			{
				_payloadType = value;
			}
		}
	}
}
