/*
 * Tests Ciid, which packs a type, group and item into one int id with an instance number added on
 * top, and Cis, which keeps item values per instance and falls back to the caller's default. The
 * first test unpacks ids again, and the second loads a bad value, sets others and reads each
 * instance back.
 */
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using Xunit;

namespace BradaVan.Tests.Client
{
    public class CisTests
    {
        [Fact]
        public void CiidPacksTypeGroupItemAndInstance()
        {
            Assert.Equal(272662528, Ciid.MakeCiid(Ciid.TYPE_INT, Ciid.GROUP_VOX, 2));
            // an action sets bit 31, and still reads back as type 8 in group 65
            Assert.True(Ciid.PushButton < 0);
            Assert.Equal(Ciid.TYPE_ACTION, Ciid.GetTypeId(Ciid.PushButton + 7));
            Assert.Equal(Ciid.GROUP_CONTROL_HEAD_LIVE, Ciid.GetGroupId(Ciid.PushButton + 7));
            Assert.Equal(7, Ciid.GetInstance(Ciid.PushButton + 7));
            Assert.True(Ciid.IsInstanceOf(Ciid.VolumeLeft + 3, Ciid.VolumeLeft));
            Assert.False(Ciid.IsInstanceOf(Ciid.VolumeRight, Ciid.VolumeLeft));
        }

        [Fact]
        public void ValuesAreKeptPerInstanceAndBadTextGivesTheDefault()
        {
            var cis = new Cis();
            cis.Load(new[] { new CfgItem { Ciid = Ciid.VolumeLeft + 2, Value = "x" } });

            cis.SetInt(Ciid.VolumeLeft, 40, 1);
            cis.SetBool(Ciid.ListenLeftEnabled, true, 1);

            Assert.Equal(40, cis.GetInt(Ciid.VolumeLeft, 0, 1));
            // Instance 2 was loaded with "x", which is not a number, and instance 3 was never set,
            // so both give the default 5.
            Assert.Equal(5, cis.GetInt(Ciid.VolumeLeft, 5, 2));
            Assert.Equal(5, cis.GetInt(Ciid.VolumeLeft, 5, 3));
            Assert.True(cis.GetBool(Ciid.ListenLeftEnabled, false, 1));
            Assert.False(cis.GetBool(Ciid.ListenLeftEnabled, false, 2));
        }
    }
}
