/*
 * Plays a tone given a frequency and a duration.
 */
namespace BradaVan.Radius.Client.Common.Media.Audio
{
    interface ITonePlayer
    {
        void PlayTone(int freq, int duration);
    }
}
