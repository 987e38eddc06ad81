/*
 * Extends the user id provider with session state: connecting, connected and disconnected events,
 * an asynchronous Reset, session info, Sid, logon name and PDU router.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
    public interface ISessionProvider : IUserIdProvider
    {
        event EventHandler Connecting;
        event EventHandler Connected;
        event EventHandler Disconnected;
        Task Reset();

        AuthSessionInfo SessionInfo { get; }
        string Sid { get; }
        string LogonUserName { get; }
        ApiPduRouter Router { get; }
    }
}
