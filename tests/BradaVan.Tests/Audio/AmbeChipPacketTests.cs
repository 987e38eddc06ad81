/*
 * Puts four noise bytes ahead of a serialized PKT_INIT control packet and checks that Deserialize
 * yields only that packet, with its one field intact.
 */
using System.Linq;
using BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol;
using Xunit;

namespace BradaVan.Tests.Audio
{
    public class AmbeChipPacketTests
    {
        [Fact]
        public void NoiseClaimingAnEmptyPacketIsSkipped()
        {
            var serializer = new AmbeChipPacketSerializer();
            // The expected bytes come from the same serializer, so the test relies on Serialize
            // and Deserialize agreeing on the framing.
            var reply = serializer.Serialize(AmbeChipPacket.CreateControlPacket(AmbeField.Create(AmbeFieldIdentifier.PKT_INIT, 0)));

            // a stray start byte whose size is 0, then a real reply
            var packet = Assert.Single(serializer.Deserialize(new byte[] { 0x61, 0, 0, 0 }.Concat(reply).ToArray()).ToList());

            Assert.Equal(AmbeFieldIdentifier.PKT_INIT, Assert.Single(packet.Fields).Id);
        }
    }
}
