/*
 * Holds the user, channel and session services once and passes them to a new UserProfilesDocVM on
 * each Create call, so the code that opens documents does not need those dependencies itself.
 */
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Main.Users
{
	internal class UserProfilesDocVMFactory
	{
		private readonly IUserRepository _userRepository;
		private readonly IChannelRepository _channelRepository;
		private readonly ISessionProvider _sessionProvider;

        internal UserProfilesDocVMFactory(IUserRepository userRepository, IChannelRepository channelRepository, ISessionProvider sessionProvider)
        {
			_userRepository = userRepository;
			_channelRepository = channelRepository;
            _sessionProvider = sessionProvider;
        }

        /// <summary>
        /// Each call returns a separate document with its own editor.
        /// </summary>
        internal UserProfilesDocVM Create()
		{
			return new UserProfilesDocVM(_userRepository, _channelRepository, _sessionProvider);
        }
    }
}
