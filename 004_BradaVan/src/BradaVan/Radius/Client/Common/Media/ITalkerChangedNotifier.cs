/*
 * Exposes an event carrying changes of a media net's talker.
 */
using System;

namespace BradaVan.Radius.Client.Common.Media
{
    public interface ITalkerChangedNotifier
    {
        event EventHandler<MediaNetTalkerChangedEventArgs> TalkerChanged;
    }
}
