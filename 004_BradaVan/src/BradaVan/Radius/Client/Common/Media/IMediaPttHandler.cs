using System.Net.Sockets;
using BradaVan.Global.Log;

namespace BradaVan.Radius.Client.Common.Media
{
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
    }
}
