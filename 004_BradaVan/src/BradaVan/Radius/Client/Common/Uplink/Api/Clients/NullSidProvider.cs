/*
 * Implements ISessionProvider with fixed values and no connection. Its three events accept and
 * discard handlers, so they never fire, and Reset completes at once.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
	internal class NullSidProvider : ISessionProvider
	{
		/// <summary>
		/// A new router with no endpoints registered, so PDUs sent through it reach no recipient.
		/// </summary>
		public ApiPduRouter Router { get; } = new ApiPduRouter();
		public string LogonUserName { get; } = "Test";

		public event EventHandler Connecting
		{
			add { }
			remove { }
		}

		public event EventHandler Connected
		{
			add { }
			remove { }
		}

		public event EventHandler Disconnected
		{
			add { }
			remove { }
		}

		public Task Reset()
		{
			return Task.CompletedTask;
		}

		public AuthSessionInfo SessionInfo => null;
		public string Sid => "[No SID]";
		public UserId UserId => new UserId(0);
		public UserProfileId UserProfileId => new UserProfileId(0);
	}
}
