/*
 * Computes a 16-bit table-driven CRC, processing the most significant bit first. The constructor
 * builds a 256-entry table from the feedback value poly, and ComputeChecksum folds each input byte
 * into the register through one table lookup.
 */
using System;

namespace BradaVan.Global.Tools
{
    public class Crc16Ccitt
    {
        /// <summary>
        /// 4129 is 0x1021 in hex. It is XORed in whenever the top bit shifts out during table
        /// building.
        /// </summary>
        const ushort poly = 4129;
        ushort _initialValue;

        ushort[] _table = new ushort[256];

        public ushort ComputeChecksum(byte[] bytes, int size)
        {
            var crc = _initialValue;
            // size must not exceed bytes.Length. Zero returns the initial value unchanged.
            for (var i = 0; i < size; i++)
            {
                // The index is the register's high byte XOR the data byte. The ushort cast drops
                // bits shifted past 16. Starting from 0 with byte 0x01, the index is 1 and the CRC
                // becomes table[1] = 0x1021.
                crc = (ushort)((crc << 8) ^ _table[((crc >> 8) ^ (0xff & bytes[i]))]);
            }
            return crc;
        }

        public ushort ComputeChecksum(byte[] bytes)
        {
            return ComputeChecksum(bytes, bytes.Length);
        }

        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            // BitConverter uses the machine's byte order for the two bytes.
            return BitConverter.GetBytes(ComputeChecksum(bytes));
        }

        public Crc16Ccitt(InitialCrcValue initialValue)
        {
            _initialValue = (ushort)initialValue;
            for (var i = 0; i < _table.Length; i++)
            {
                ushort temp = 0;
                // Each entry is the CRC of byte i alone from a zero register. For i = 1, the set
                // bit reaches 0x8000 on the eighth step, giving temp = 0x1021.
                var a = (ushort)(i << 8);
                for (var j = 0; j < 8; j++)
                {
                    if (((temp ^ a) & 0x8000) != 0)
                    {
                        temp = (ushort)((temp << 1) ^ poly);
                    }
                    else
                    {
                        temp <<= 1;
                    }
                    a <<= 1;
                }
                _table[i] = temp;
            }
        }
    }
}
