
/*
 * Notified when an RTP depayloader is added or removed for an SSRC.
 */
namespace BradaVan.Radius.Client.Common.Media
{
    interface IRtpSsrcSplitterEventHandler
    {
        void RtpDepayloaderAdded(int ssrc, RtpDepayloader depayloader);
        void RtpDepayloaderRemoved(int ssrc);
    }
}
