/*
 * Tests HarrisKduPdu parsing and encoding. Parse picks the PDU type from the opcode in the bytes,
 * an opcode without its own type becomes ExperimentalPdu, and GetBytes writes a unit back out with
 * its opcode.
 */
using System;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;
using Xunit;

namespace BradaVan.Tests.Main
{
    public class KduPduTests
    {
        [Fact]
        public void DisplayCommandsAreParsedByOpcode()
        {
            var add = Assert.IsType<AddAreaPdu>(HarrisKduPdu.Parse(Convert.FromHexString("010D03040510200000")));
            // In the data, the height byte 0x10 comes before the width byte 0x20.
            Assert.Equal((3, 4, 5, 32, 16), (add.AreaId, add.XPos, add.YPos, add.Width, add.Height));

            var write = Assert.IsType<WriteRegionPdu>(HarrisKduPdu.Parse(Convert.FromHexString("014083010208" + "02FF")));
            Assert.True(write.Flash);
            // The byte 0x83 carries both the flash flag and area 3.
            Assert.Equal((3, 1, 2, 2, 8), (write.AreaId, write.XPos, write.YPos, write.Width, write.Height));
            Assert.Equal(new byte[] { 0xFF }, write.BitMapData);

            var clear = Assert.IsType<ClearAreaPdu>(HarrisKduPdu.Parse(Convert.FromHexString("010300000A")));
            Assert.Equal(0x0Au, clear.Mask);
            Assert.IsType<ResetScreenPdu>(HarrisKduPdu.Parse(Convert.FromHexString("0124")));
            // Opcode 0x199 has no type of its own here, so it is kept in an ExperimentalPdu.
            Assert.Equal(0x199, Assert.IsType<ExperimentalPdu>(HarrisKduPdu.Parse(Convert.FromHexString("019901"))).Opcode);
        }

        [Fact]
        public void KeysAndResultsAreEncodedWithTheirOpcode()
        {
            Assert.Equal("012535", Convert.ToHexString(new KeyPdu { KeyCode = HarrisKduKey.Key5 }.GetBytes()));
            // The result value 0x140 follows the opcode as two big-endian bytes.
            Assert.Equal("01210140", Convert.ToHexString(new ResultPdu(0x140).GetBytes()));
            // a parsed unit encodes back to the same bytes
            Assert.Equal("010D03040510200000", Convert.ToHexString(HarrisKduPdu.Parse(Convert.FromHexString("010D03040510200000")).GetBytes()));
        }
    }
}
