/*
 * Decodes EVRC audio through a native library. The constructor allocates a native codec for mode 0
 * or 1 and pins a 1280-byte output buffer. DecodeAudio pins each input array and passes the native
 * decoder pointers to it and to that shared buffer. Dispose releases the codec and the pin. If the
 * mode is above 1 or the DLL is missing, decoding returns empty arrays and Dispose does nothing.
 */
using System;
using System.Runtime.InteropServices;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.Codecs.Evrc
{
    public class EvrcCodec : IDisposable
    {
        private const int OUTPUT_BUFFER_SIZE = 1280;
        private static readonly LogSource LS = LogSource.CreateDefault();
        public int Id { get; } = -1;
        private readonly bool _dllFound;
        private readonly byte[] _outputBuffer = new byte[OUTPUT_BUFFER_SIZE];
        private GCHandle _outputArray;

        [DllImport("EVRC", EntryPoint = "EVRC_DecodeAudio")]
        private static extern int EVRC_DecodeAudio(
        int id, IntPtr inputBuffer, int size, IntPtr outputBuffer);

        [DllImport("EVRC", EntryPoint = "EVRC_AllocateCodec")]
        private static extern int EVRC_AllocateCodec(int mode);

        [DllImport("EVRC", EntryPoint = "EVRC_DeallocateCodec")]
        private static extern void EVRC_DeallocateCodec(int id);

        public EvrcCodec(byte mode)
        {
            // Modes above 1 leave Id at -1 and _dllFound false, so this instance only ever returns
            // empty output.
            if (mode > 1)
                return;
            
            try
            {
                Id = EVRC_AllocateCodec(mode);
                // The buffer stays pinned for the object's lifetime so the native decoder can
                // write to a fixed address; Dispose frees it.
                _outputArray = GCHandle.Alloc(_outputBuffer, GCHandleType.Pinned);
            }
            catch (DllNotFoundException )
            {
                LS.WriteError("EVRC DLL not found. Unable to decode EVRC audio");
                return;
            }
            _dllFound = true;
        }

        public byte[] DecodeAudio(byte[] buffer, int offset, int count)
        {
            if (!_dllFound)
                return new byte[0];

            var gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                // Adding offset to the pinned base address makes the decoder read count bytes
                // starting at buffer[offset]; a result of zero or less gives an empty array.
                var decoded = EVRC_DecodeAudio(
                Id, gch.AddrOfPinnedObject() + offset, count, _outputArray.AddrOfPinnedObject());

                if (decoded > 0)
                    return _outputBuffer.GetSubset(0, decoded);

                return new byte[0];
            }
            catch
            {
                return new byte[0];
            }
            finally
            {
                gch.Free();
            }
        }

        public void Dispose()
        {
            if (!_dllFound)
                return;

            EVRC_DeallocateCodec(Id);
            if (_outputArray.IsAllocated)
                _outputArray.Free();
        }
    }
}
