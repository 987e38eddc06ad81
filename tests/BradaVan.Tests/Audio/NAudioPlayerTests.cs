using BradaVan.Common.Audio.Player;
using Xunit;

namespace BradaVan.Tests.Audio
{
    public class NAudioPlayerTests
    {
        [Fact]
        public void SamplesWithoutAnOpenOutputAreDropped()
        {
            // The mixing timer hands samples to the player even when no output device opened.
            using var player = new NAudioPlayer();
            player.PlayAudioSamples(new byte[1280]);
        }
    }
}
