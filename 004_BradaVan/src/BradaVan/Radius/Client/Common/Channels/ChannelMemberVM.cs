/*
 * Represents one member of a channel. It ties together the channel, the member's AssetVM and a
 * UserId taken once from the member DTO, and it reads listen and talk rights from the latest DTO
 * stored by Update.
 */
using BradaVan.Common.Visual.MVVM;
using System;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Assets;

namespace BradaVan.Radius.Client.Common.Channels
{
    public class ChannelMemberVM : ViewModelBase, IDisposable
    {
        public ChannelVM ChannelVM { get; }
        public AssetVM  AssetVM { get; }
        public UserId UserId { get; }

        AssetActivityState _activityState;
        ChannelMember _channelMemberDto;

        public bool CanListen
        {
            // Update swaps the DTO without raising PropertyChanged, so bound views of CanListen
            // and CanTalk pick up the new value only when they next read it.
            get { return _channelMemberDto.CanListen; }
        }
        public bool CanTalk
        {
            get { return _channelMemberDto.CanTalk; }
        }
        public AssetActivityState ActivityState {
            get
            {
                return _activityState;
            }
            set
            {
                _activityState = value;
                OnPropertyChanged("ActivityState");
                // Both Transmitting and Receiving stamp the asset's LastTx with local time; Idle
                // leaves it alone.
                if (value != AssetActivityState.Idle)
                {
                    AssetVM.LastTx = DateTime.Now;
                }
            }
        }

        public ChannelMemberVM(ChannelVM channel, ChannelMember channelMember, AssetVM asset)
        {
            ChannelVM = channel;
            AssetVM = asset;
            UserId = new UserId(channelMember.MemberId);
            Update(channelMember);
        }

        public void Dispose()
        {
        }
        public void Update(ChannelMember channelMember)
        {
            _channelMemberDto = channelMember;
        }
    }
}
