using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Devices.Profiles;

namespace BradaVan.Radius.Client.Common.Devices
{
    /// <summary>
    /// View model for a DeviceRepository item.
    /// </summary>
    public class DeviceVM: ViewModelBase
    {
        #region construction
        /// <summary>
        /// Id is fixed here; Update never changes it, even if a later dto carries another ID.
        /// </summary>
        public DeviceVM(Device dto)
        {
            Id = new DeviceId(dto.Id);
            Update(dto);
        }
        #endregion
        #region Product read-only properties

        public DeviceId Id { get; }
        /// <summary>
        /// Setting Dto directly raises no change notification; Update does.
        /// </summary>
        public Device Dto { get; set; }
        #endregion

        #region editable view properties
        /// <summary>
        /// The name a device wants to be referred to.  This is by its user.
        /// </summary>
        public string Name
        {
            // The setters write straight into Dto, so edits show up in Dto and in GetDtoClone.
            get { return Dto.DisplayName; }
            set { Dto.DisplayName = value;
                OnPropertyChanged("Name");
            }
        }
        public string PhysicalId
        {
            get { return Dto.PhysicalId; }
            set {
                Dto.PhysicalId = value;
                OnPropertyChanged("PhysicalId");
            }
        }

        public int Priority
        {
            get { return Dto.Priority; }
            set
            {
                Dto.Priority = value;
                OnPropertyChanged("Priority");
            }
        }
        #endregion

        #region Mandatory methods
        public void Update(Device dto)
        {
            Dto = dto;
            OnPropertyChanged("Name");
            OnPropertyChanged("PhysicalId");
            OnPropertyChanged("Priority");
            OnPropertyChanged("Dto");
        }

        /// <summary>
        /// The DTO is already a clone of the actual device.
        /// </summary>
        /// <returns></returns>
        public Device GetDtoClone()
        {
            // The protobuf Clone is deep, so changing the result leaves this view model untouched.
            return Dto.Clone();
        }

        #endregion
    }
}
