/*
 * Declares a disposable file monitor, started and stopped explicitly, that raises an event for new
 * files.
 */
using System;
using BradaVan.Global.Licensing;


namespace BradaVan.Global.Tools
{
    public interface IFileMonitor : BradaVan.Common.Ssi.ISsiObject, System.IDisposable
    {
        event EventHandler<FileMonitorEventArgs> NewFileReceived;
        void Start();
        void Stop();
    }
}
