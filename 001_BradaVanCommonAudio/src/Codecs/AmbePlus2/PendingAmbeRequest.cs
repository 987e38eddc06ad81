/*
 * Holds one outstanding chip request: its channel, the field id the reply will carry, and the task
 * source that the reply completes. A CHAND request is stored as SPEECHD, so a reply carrying a
 * SPEECHD field is the one that matches it.
 */
using BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol;

using System.Threading.Tasks;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    class PendingAmbeRequest
    {
        internal PendingAmbeRequest(int channel, AmbeFieldIdentifier fieldId)
        {
            if (fieldId == AmbeFieldIdentifier.CHAND)
                fieldId = AmbeFieldIdentifier.SPEECHD;
            FieldId = fieldId;
            Channel = channel;
            Tcs = new TaskCompletionSource<AmbeChipPacket>();
        }

        internal int Channel { get; }

        internal AmbeFieldIdentifier FieldId { get; }

        internal TaskCompletionSource<AmbeChipPacket> Tcs { get; }
    }
}
