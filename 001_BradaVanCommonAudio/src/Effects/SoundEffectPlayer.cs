using BradaVan.Common.Audio.Player;
using BradaVan.Global.Tools;
using NAudio.Wave;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BradaVan.Common.Audio.Effects
{
    /// <summary>
    /// Plays a WAV file embedded in the assembly that creates this object through its own
    /// NAudioPlayer. The file is expected as 11025 Hz 16-bit mono PCM (ContentFormat.Wav11025).
    /// The name is matched against the end of the manifest resource names, so "Resources.shot.wav"
    /// finds "BradaVan.Radius.Client.Main.Resources.shot.wav".
    /// </summary>
    public class SoundEffectPlayer
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        private readonly Assembly _assembly;
        private readonly string _resourceName;
        private readonly NAudioPlayer _player = new NAudioPlayer();
        private bool _loaded;
        private byte[] _samples;

        // Not inlined, so that GetCallingAssembly sees the creator's assembly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoundEffectPlayer(string resourceName)
        {
            _resourceName = resourceName;
            _assembly = Assembly.GetCallingAssembly();
        }

        /// <summary>
        /// The first call loads the sound and opens the player; a sound that cannot be loaded is
        /// logged once and then stays silent.
        /// </summary>
        public void Play()
        {
            try
            {
                if (!_loaded)
                {
                    _loaded = true;
                    _samples = LoadSamples();
                    _player.Initialize(ContentFormat.Wav11025, TimeSpan.FromSeconds(5));
                }
                if (_samples != null)
                {
                    _player.PlayAudioSamples(_samples);
                }
            }
            catch (Exception e)
            {
                LS.WriteException(e);
            }
        }

        private byte[] LoadSamples()
        {
            var name = _assembly.GetManifestResourceNames()
                .First(x => x == _resourceName || x.EndsWith("." + _resourceName));
            using (var stream = _assembly.GetManifestResourceStream(name))
            using (var reader = new WaveFileReader(stream))
            {
                var samples = new byte[reader.Length];
                var read = reader.Read(samples, 0, samples.Length);
                return samples.Take(read).ToArray();
            }
        }
    }
}
