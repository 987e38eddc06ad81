/*
 * Converts packets to and from the chip's byte framing. A frame is start byte 0x61, a two-byte
 * size read high byte first and the packet type byte. Then come the fields, each an id byte plus
 * data, followed by the 0x2F separator and an XOR parity byte. Deserialize is a byte-by-byte state
 * machine whose position lives in instance fields, so a frame split over several buffers is
 * finished by later calls. DecodePacket splits each checked body into fields using
 * AmbeField.TryGetFieldSize, and bad frames are logged and skipped.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BradaVan.Global.ExtensionClasses;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol
{
    public class AmbeChipPacketSerializer
    {
        private enum State
        {
            LookingForStartByte,
            GettingSizeHigh,
            GettingSizeLow,
            GettingPacketType,
            GettingData
        }
        private const int START_BYTE = 0x61;
        /// <summary>
        /// Parser position kept between Deserialize calls; interleaving two byte streams through
        /// one instance would mix their partial frames.
        /// </summary>
        private State _state;
        private byte _hs;
        private byte _ls;
        private int _size;
        private AmbePacketType _pt;
        private byte[] _data = new byte[0];
        private int _dataPos;
        public byte[] Serialize(AmbeChipPacket packet)
        {
            var res = new MemoryStream();
            // the start byte
            res.WriteByte(START_BYTE);

            //size
            var len = packet.Fields.Sum(x => x.Size) + 2;
            // Size counts each field's id byte and data plus the separator and parity: a channel
            // selector (1) and an eight-byte CHAND field (9) give 1 + 9 + 2 = 12.
            res.EncodeUint16B(len);
            
            // packet type
            res.WriteByte((byte) packet.PacketType);
            foreach (var f in packet.Fields)
            {
                res.WriteByte((byte)f.Id);
                res.Write(f.Data, 0, f.Data.Length);
            }
            
            // the parity separator
            res.WriteByte((byte)AmbeFieldIdentifier.PARITY);

            // parity itself
            res.WriteByte(GetParity(res.ToArray(), 1, res.Length));

            // The last byte is the XOR of every byte after the start byte, covering size, type,
            // fields and separator, which Deserialize recomputes.
            return res.ToArray();
        }

        /// <summary>
        /// Lazy iterator: bytes are consumed only as the caller enumerates, so stopping early
        /// leaves the rest of the buffer unread.
        /// </summary>
        public IEnumerable<AmbeChipPacket> Deserialize(byte[] buffer)
        {
            var i = 0;
            while (true)
            {
                if (i == buffer.Length)
                {
                    break;
                }
                switch (_state)
                {
                    case State.LookingForStartByte:
                        // Bytes before a start byte are discarded one at a time; continue
                        // re-enters the loop without changing state.
                        if (buffer[i++] != START_BYTE)
                        {
                            continue;
                        }
                        _state++;
                        break;
                    case State.GettingSizeHigh:
                        _hs = buffer[i++];
                        _size = _hs << 8;
                        _state++;
                        break;
                    case State.GettingSizeLow:
                        _ls = buffer[i++];
                        _size += _ls;
                        _state++;
                            break;
                    case State.GettingPacketType:
                        _pt = (AmbePacketType)buffer[i++];
                        _state++;
                        // _size counts the fields plus separator plus parity, so the last two data
                        // bytes must be 0x2f and parity. A size below 2 cannot hold them and is
                        // rejected.
                        if (_size < 2)
                        {
                            DataError("invalid packet size.");
                            _state = State.LookingForStartByte;
                            break;
                        }
                        // Reads exactly _size more bytes; for a size of 12 the body holds ten
                        // field bytes, the separator and parity.
                        _data = new byte[_size];
                        _dataPos = 0;
                        break;
                    case State.GettingData:
                        _data[_dataPos] = buffer[i++];
                        if (++_dataPos == _size)
                        {
                            if ((AmbeFieldIdentifier)_data[_data.Length - 2] != AmbeFieldIdentifier.PARITY)
                            {
                                DataError("parity marker not found.");
                                _state = State.LookingForStartByte;
                                break;
                            }
                            // Parity covers size, type and every body byte except the parity
                            // itself, the same span Serialize XORs.
                            var parity = (byte)(_hs ^ _ls ^ (byte)_pt ^ GetParity(_data, 0, _data.Length - 1));
                            if (parity != _data[_data.Length - 1])
                            {
                                DataError("parity error.");
                                _state = State.LookingForStartByte;
                                break;
                            }
                            // A frame with good parity but undecodable fields yields nothing;
                            // either way the parser goes back to hunting for a start byte.
                            var packet = DecodePacket(_pt, _data);
                            if (packet != null)
                            {
                                yield return packet;
                            }
                            _state = State.LookingForStartByte;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private static readonly LogSource LS = LogSource.CreateDefault();
        private void DataError(string text)
        {
            LS.WriteError("Error receiving data from DVSI codec chip: " + text);
        }

        /// <summary>
        /// Each TryGetFieldSize value counts the id byte, so PKT_INIT's 2 means one data byte; -1
        /// means the field runs up to the separator.
        /// </summary>
        private AmbeChipPacket DecodePacket(AmbePacketType pt, byte[] data)
        {
            var p = AmbeChipPacket.CreatePacket(pt);
            var i = 0;
            var fs = new List<AmbeField>();
            while (true)
            {
                if (i == data.Length)
                {
                    break;
                }

                var id = (AmbeFieldIdentifier)data[i++];
                // Reaching the separator ends the field list; a body with no fields before it is
                // rejected.
                if (id == AmbeFieldIdentifier.PARITY) // that's the parity marker
                {
                    if (fs.Count == 0)
                    {
                        DataError("No fields in packet");
                        return null;
                    }
                    break;
                }
                // An unknown id ends decoding: with no fields yet the packet is dropped, otherwise
                // the fields already read are kept.
                if (!AmbeField.TryGetFieldSize(pt, id, out var fieldSize))
                {
                    DataError($"Invalid field identifier: {id}");
                    if (fs.Count == 0)
                    {
                        return null;
                    }
                    break;
                }

                var f = new AmbeField { Id = id };
                if (fieldSize > 0)
                {
                    fieldSize--;
                    f.Data = new byte[fieldSize];
                    System.Array.Copy(data, i, f.Data, 0, fieldSize);
                    i += fieldSize;
                }
                else
                {
                    // rest of packet
                    f.Data = new byte[data.Length - 2 - i];
                    // A channel selector, SPEECHD with 321 bytes, separator and parity make a
                    // 325-byte body; at SPEECHD i = 2, so 325 − 2 − 2 = 321 bytes.
                    System.Array.Copy(data, i, f.Data, 0, f.Data.Length);
                    i += f.Data.Length;
                }

                f.Parse();
                fs.Add(f);
            }

            p.Fields = fs.ToArray();
            return p;
        }

        /// <summary>
        /// count is an exclusive end index, not a length: offset 1 with count = length covers
        /// indices 1 to length − 1.
        /// </summary>
        private byte GetParity(byte[] bytes, int offset, long count)
        {
            byte p = 0;
            for (int i = offset; i < count; i++)
            {
                p ^= bytes[i];
            }

            return p;
        }
    }
}
