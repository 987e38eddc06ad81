using System;
using System.Net.Sockets;

namespace BradaVan.Radius.Client.Common.Media
{
    /// <summary>
    /// Only PttDown reports an outcome as a bool. Every net is addressed by a long mediaNetId.
    /// </summary>
    public interface IMediaPttHandler
    {
        /// <summary>
        /// Handle PTT when activated through controlHead
        /// </summary>
        /// <param name="mediaNetId">mediaNetId</param>
        void PttUp(long mediaNetId);
        /// <summary>
        /// Handles PTT when delected hard PTT or remote PTT
        /// </summary>
        /// <param name="mediaNetId"></param>
        bool PttDown(long mediaNetId);

        /// <summary>
        /// Whether this client has an endpoint on the net, i.e. hears it.
        /// </summary>
        bool IsMember(long mediaNetId);

        event EventHandler<MediaMediaNetUpdatedEvt> MediaNetUpdated;
        event EventHandler<MediaNetTalkerChangedEventArgs> TalkerChanged;
    }
}
