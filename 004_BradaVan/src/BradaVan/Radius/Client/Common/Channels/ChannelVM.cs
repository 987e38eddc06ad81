/*
 * Holds one channel's DTO, its members and its live GUI state: the current talker, push-to-talk
 * selection, and a status text of Disabled, Active or Idle. Update merges a new DTO into the
 * member list by user id. Setting TalkerUserId pushes activity states down to every member, and
 * both that and Enabled refresh StatusText.
 */
using System.Collections.ObjectModel;
using BradaVan.Common.Visual.MVVM;
using System;
using System.Linq;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Assets;
using System.Linq.Expressions;
using BradaVan.Radius.Client.Common.Media.Ptt;

namespace BradaVan.Radius.Client.Common.Channels
{
    public class ChannelVM : ViewModelBase, IDisposable, IPttControllableItem
    {
        static readonly LogSource LS = LogSource.CreateDefault();
        readonly IAssetRepository _assetRepository;
        private string _talkerName;
        private UserId _talkerUserId;
        private bool _selectedForPtt;
        private string _statusText;

        public Channel Dto { get; private set; }
        public ChannelId Id { get; }

        public ChannelMixingLevel MixingLevel { get; } = new ChannelMixingLevel();

        public ObservableCollection<ChannelMemberVM> Members { get; } = new ObservableCollection<ChannelMemberVM>();

        public ChannelVM(Channel channelDto, IAssetRepository assetRepository)
        {
            _assetRepository = assetRepository;
            // Id must be set before Update runs. Update sees a null Dto here and treats the call
            // as the initial one.
            Id = new ChannelId(channelDto.ChannelId);
            Update(channelDto);
        }

        public void Dispose()
        {
            while (Members.Count > 0)
            {
                Members[0].Dispose();
                Members.RemoveAt(0);
            }
        }

        public override string ToString()
        {
            return Name ?? "";
        }

        public string Name
        {
            get { return Dto.DisplayName; }
            set
            {
                // The name lives only in the DTO, and this setter writes straight into it.
                Dto.DisplayName = value;
                OnPropertyChanged("Name");
            }
        }

        public string TalkerName
        {
            get { return _talkerName; }
            set
            {
                _talkerName = value;
                OnPropertyChanged("TalkerName");
            }
        }

        public UserId TalkerUserId
        {
            get { return _talkerUserId; }
            set
            {
                _talkerUserId = value;
                OnPropertyChanged("TalkerUserId");

                var assetPttId = value;
                // Example: talker 42 with members 42 and 7 makes 42 Transmitting and 7 Receiving,
                // so StatusText becomes Active. Setting 0 makes every member Idle and the text
                // Idle, unless the channel is disabled.
                if (_talkerUserId.InternalId != 0)
                {
                    foreach (var m in Members)
                    {
                        m.ActivityState = assetPttId == m.UserId ? AssetActivityState.Transmitting : AssetActivityState.Receiving;
                    }
                }
                else
                {
                    foreach (var m in Members)
                    {
                        m.ActivityState = AssetActivityState.Idle;
                    }
                }
                UpdateStatusText();
            }
        }

        public bool Enabled
        {
            get { return Dto.Enabled; }
            set
            {
                // Writing only on a change keeps Update from raising Enabled and rebuilding
                // StatusText when the DTO's flag is unchanged.
                if (Dto.Enabled != value)
                {
                    Dto.Enabled = value;
                    OnPropertyChanged("Enabled");
                    UpdateStatusText();
                }
            }
        }

        public bool IsPatch { get; set; }
        public bool IsMonitorChannel { get; set; }

        public bool SelectedForPtt
        {
            get { return _selectedForPtt; }
            set
            {
                _selectedForPtt = value;
                OnPropertyChanged("SelectedForPtt");
            }
        }

        /// <summary>
        /// Push-to-talk selection through the interface is the same state as SelectedForPtt, so
        /// views bound to that property see it change.
        /// </summary>
        bool IPttControllableItem.IsSelectedForPtt
        {
            get => SelectedForPtt;
            set => SelectedForPtt = value;
        }

        long IPttControllableItem.MediaNetId => Id.InternalId;

        public string StatusText { get => _statusText;
            set => this.ChangeAndNotify(ref _statusText, value, () => StatusText);
        }

        public void Update(Channel channelDto)
        {
            // The key is each member's asset id, matched against each DTO member id. An entry
            // still in the dictionary after the loop is a member the new DTO no longer lists.
            var ourMembersById = this.Members.ToDictionary(x => x.AssetVM.Id, y => y);

            foreach (var dtoMember in channelDto.Member)
            {
                ChannelMemberVM current;
                // A member id repeated within one DTO was already removed at its first match, so
                // its second occurrence takes the add path.
                if (ourMembersById.TryGetValue(new UserId(dtoMember.MemberId), out current))
                {
                    current.Update(dtoMember);
                    ourMembersById.Remove(current.AssetVM.Id);
                }
                else
                {
                    var assetid = new UserId(dtoMember.MemberId);
                    var asset = _assetRepository.GetById(assetid);
                    // Members whose asset is not loaded are logged and left out, so Members can be
                    // shorter than the DTO member list.
                    if (asset == null)
                    {
                        LS.WriteWarning($"Asset with uid={assetid} was not found. Skipping for channel '{channelDto.DisplayName}'.");
                    }
                    else
                    {
                        Members.Add(new ChannelMemberVM(this, dtoMember, asset));
                    }
                }
            }

            // Remove all existing from the collection that was not part of the update
            foreach (var kv in ourMembersById)
            {
                Members.Remove(kv.Value);
            }
            var initialUpdate = Dto == null;
            // On the first call Dto is still null, so these setters, which read and write Dto, are
            // skipped. Later calls write the new values into the old DTO before it is replaced,
            // raising change notifications.
            if (!initialUpdate)
            {
                Enabled = channelDto.Enabled;
                Name = channelDto.DisplayName;
            }

            Dto = channelDto;
            IsPatch = channelDto.IsPatch;
            IsMonitorChannel = channelDto.IsMonitorChannel;

            if (initialUpdate)
            {
                // Later updates refresh StatusText only through the Enabled setter, and only when
                // the flag actually changes.
                UpdateStatusText();
            }
        }

        public void UpdateStatusText()
        {
            if (!Enabled)
            {
                StatusText = "Disabled";
                return;
            }
            if (Members.Any(x => x.ActivityState != AssetActivityState.Idle))
            {
                StatusText = "Active";
            }
            else
            {
                StatusText = "Idle";
            }
        }
    }
}
