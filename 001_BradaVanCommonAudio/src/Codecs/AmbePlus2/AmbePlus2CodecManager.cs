/*
 * Pools the codec channels of several AMBE chips, one chip per configured serial port, each chip
 * with three channels. Start opens each chip and queues its codecs. Allocate hands codecs out
 * first-in first-out, and Release puts them back. When the pool is empty, Allocate returns a
 * NullAmbePlus2Codec, and Release discards those again, so callers always receive a codec object.
 * Stop closes every chip and empties the queue.
 */
using BradaVan.Global.Tools;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    public class AmbePlus2CodecManager : IDisposable
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        readonly ConcurrentQueue<IAmbePlus2Codec> _availableCodecs = new ConcurrentQueue<IAmbePlus2Codec>();
        private AmbeChip[] _chips;
        private bool _started = false;

        public AmbePlus2CodecManager(AmbePlus2CodecManagerConfig config)
        {
            // The port list is split on commas, trimmed and stripped of blank entries, so "COM6,
            // ,COM7" yields two chips and six codecs.
            var serialPorts = config.SerialPorts.Split(',').Select(x => x.Trim()).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
            List<AmbeChip> chipList = new List<AmbeChip>();
            foreach (var port in serialPorts)
            {
                var newChip = new AmbeChip(port, 3);
                chipList.Add(newChip);
            }
            _chips = chipList.ToArray();
        }

        public async Task Start()
        {
            LS.Starting();

            // A second Start is refused, so codecs are not queued twice.
            if (_started)
            {
                LS.WriteError("Already started.");
                return;
            }

            foreach (var chip in _chips)
            {
                // A chip whose port cannot be opened is logged by the chip, and its channels are
                // not pooled, so Allocate hands out the null codec instead.
                try
                {
                    await chip.Start();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var codec in chip.Codecs)
                {
                    _availableCodecs.Enqueue(codec);
                }
            }

            // _started is set even when every chip failed, so a later Stop still runs and closes
            // the chips.
            _started = true;
        }

        public void Stop()
        {
            LS.Stopping();

            if (!_started)
            {
                LS.WriteError("Not started.");
                return;
            }

            foreach (var chip in _chips)
            {
                chip.Stop();
            }

            // Only idle codecs are in the queue, so codecs still held by callers are not removed
            // here.
            while (!_availableCodecs.IsEmpty)
            {
                _availableCodecs.TryDequeue(out var _);
            }

            _started = false;
        }

        public void Dispose()
        {
            if (_started)
                Stop();
        }

        public IAmbePlus2Codec Allocate()
        {
            if (!_availableCodecs.TryDequeue(out var codec))
            {
                LS.WriteDebug("Dummy codec created.");
                return new NullAmbePlus2Codec();
            }

            LS.WriteDebug($"Codec allocated. Left: {_availableCodecs.Count}");
            return codec;
        }

        public void Release(IAmbePlus2Codec codec)
        {
            // Null codecs never enter the pool.
            if (codec is NullAmbePlus2Codec) return;

            _availableCodecs.Enqueue(codec);
            LS.WriteDebug($"Codec Released. Left: {_availableCodecs.Count}");
        }
    }
}
