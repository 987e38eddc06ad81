/*
 * Builds audio players, so callers get an IAudioPlayer without naming a concrete type.
 */
namespace BradaVan.Common.Audio.Player
{
    public interface IAudioPlayerFactory
    {
        IAudioPlayer Create();
    }
}
