/*
 * Takes RTP packets for processing, one packet per call.
 */
namespace BradaVan.Radius.Client.Common.Media
{
    interface IRtpProcessor
    {
        void ProcessRtpPacket(RtpPacket rtpPacket);
    }
}
