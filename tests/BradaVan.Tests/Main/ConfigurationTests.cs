/*
 * Tests RadiusConfiurationProvider against real files in a fresh temp directory. A first read may
 * create the file with defaults, written values survive into a new provider, and a missing file is
 * an error when creation is not allowed.
 */
using System.IO;
using BradaVan.Radius.Client.Main.Configuration;
using Xunit;

namespace BradaVan.Tests.Main
{
    public class ConfigurationTests
    {
        [Fact]
        public void FirstStartCreatesTheFileWithDefaultsAndItReadsBack()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "radiusAppConfig.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var provider = new RadiusConfiurationProvider(file);

            Assert.True(provider.Read(out var config, createIfDoesNotExist: true));
            Assert.True(File.Exists(file));
            Assert.Equal(5151, config.SsiPort);

            config.SsiPort = 6000;
            config.UplinkController.BinTcpIfClient.ServerPort = 7000;
            config.AutoLogonHost = "localhost";
            Assert.True(provider.Write(config));

            // A new provider reads the file again instead of reusing the first provider's object.
            Assert.True(new RadiusConfiurationProvider(file).Read(out var again, createIfDoesNotExist: true));
            Assert.Equal(6000, again.SsiPort);
            Assert.Equal(7000, again.UplinkController.BinTcpIfClient.ServerPort);
            Assert.Equal("localhost", again.AutoLogonHost);
        }

        [Fact]
        public void AMissingFileIsAnErrorUnlessItMayBeCreated()
        {
            // The random name in the temp directory is never created.
            var provider = new RadiusConfiurationProvider(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));

            Assert.False(provider.Read(out _));
            Assert.NotNull(provider.LastError);
        }
    }
}
