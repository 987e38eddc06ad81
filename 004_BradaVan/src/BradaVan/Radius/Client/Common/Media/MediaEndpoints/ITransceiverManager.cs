/*
 * Registers transceivers under a string key and handle, and deregisters them by handle.
 */
using System;
using BradaVan.Global.Net;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints
{
    interface ITransceiverManager
    {
        ITransceiver Register(string key, Guid handle);

        void Deregister(Guid handle);
    }
}
