/*
 * Exposes one zone site DTO to bindings: Id is fixed from the constructor's DTO, and Update swaps
 * the DTO and announces Name, Address and Usid as changed.
 */
using BradaVan.Common.Visual.MVVM;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BradaVan.Radius.Client.Common.ZoneSites
{
    public class ZoneSiteVM : ViewModelBase
    {
        public ZoneSiteId Id { get; }

        /// <summary>
        /// The public setter raises no change; go through Update to refresh bindings.
        /// </summary>
        public Site Dto { get; set; }
        public string Name
        {
            get { return Dto.DisplayName; }
            set
            {
                Dto.DisplayName = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        public string Address
        {
            get { return Dto.Address; }
            set
            {
                Dto.Address = value;
                OnPropertyChanged(nameof(Address));
            }
        }
        public int Usid
        {
            get { return Dto.Usid; }
            set
            {
                Dto.Usid = value;
                OnPropertyChanged(nameof(Usid));
            }
        }
        public ZoneSiteVM(Site dto)
        {
            Id = new ZoneSiteId(dto.Id);
            Update(dto);
        }

        public void Update(Site dto)
        {
            Dto = dto;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(Address));
            OnPropertyChanged(nameof(Usid));
        }

        /// <summary>
        /// Returns the DTO's Clone result, not the held instance that the setters modify.
        /// </summary>
        public Site GetDtoClone()
        {
            return Dto.Clone();
        }
    }
}
