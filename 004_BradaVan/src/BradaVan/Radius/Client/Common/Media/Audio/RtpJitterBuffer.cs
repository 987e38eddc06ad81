/*
 * Smooths incoming audio bytes into fixed 640-byte reads. ProcessAudio enqueues data into a
 * circular byte buffer, and GetNextAudioBuffer dequeues one slice per call; both are synchronized
 * on the instance. While the buffering flag is set, reads return silence until at least lowerLimit
 * bytes have queued. An underrun sets the flag again.
 */
using BradaVan.Global.FileIO;
using System;
using System.Runtime.CompilerServices;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Media.Audio
{
    class RtpJitterBuffer
    {
        private readonly int _lowerLimit;
        private readonly int _upperLimit;
        private readonly CircularByteBuffer _circularByteBuffer;
        static readonly LogSource LS = LogSource.CreateDefault();
        private bool _buffering;

        internal RtpJitterBuffer(int lowerLimit, int upperLimit)
        {
            // Capacity is twice upperLimit bytes.
            _circularByteBuffer = new CircularByteBuffer(upperLimit * 2);
            _lowerLimit = lowerLimit;
            _upperLimit = upperLimit;
            _buffering = lowerLimit > 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public byte[] GetNextAudioBuffer()
        {
            // Allocate for the worst-case 640-byte buffer
            byte[] result = new byte[640];
            if (_buffering)
            {
                return result;
            }
            try
            {
                // Check if at least one timeslice is available
                if (_circularByteBuffer.Length >= 640)
                {
                    _circularByteBuffer.Dequeue(result, 0, result.Length);
                }
                else
                {
                    // A short read returns silence and waits for lowerLimit bytes again rather
                    // than playing a partial slice.
                    _buffering = true;
                    LS.WriteDebug("audio underrun");
                }
            }
            catch (Exception e)
            {
                LS.WriteException(e);
            }

            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void ProcessAudio(byte[] data, int offset, int count)
        {
            BufferExtensions.ValidateOffsetAndCount(data, offset, count);
            // Overrun protection 
            if (_circularByteBuffer.Length > _upperLimit)
            {
                // Once more than upperLimit bytes are queued, reading is switched on even if
                // lowerLimit has not been reached, so the backlog starts draining.
                _buffering = false;
            }
            try
            {
                _circularByteBuffer.Enqueue(data, offset, count);
            }
            catch (Exception e)
            {
                LS.WriteException(e);
            }
            // For example, with lowerLimit 1920, three 640-byte slices must queue before reads
            // return audio.
            if (_buffering && _circularByteBuffer.Length >= _lowerLimit)
            {
                _buffering = false;
            }

        }
    }
}
