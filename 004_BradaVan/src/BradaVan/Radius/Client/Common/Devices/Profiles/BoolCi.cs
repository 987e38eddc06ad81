/*
 * Exposes one boolean configuration item of a Cis store as a bindable Value, reading through to
 * the store on each get and raising PropertyChanged after each set.
 */
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Devices.Profiles
{
    public class BoolCi : ViewModelBase
    {
        private readonly Cis _cis;
        private readonly int _ciid;
        private readonly bool _default;

        public BoolCi(Cis cis, int ciid, bool @default)
        {
            _cis = cis;
            _ciid = ciid;
            _default = @default;
        }

        /// <summary>
        /// Gets or sets the current Device value of this configuration item.
        /// </summary>
        public bool Value
        {
            get
            {
                // The constructor's default is handed to the store with each read.
                return _cis.GetBool(_ciid, _default);
            }
            set
            {
                _cis.SetBool(_ciid, value);
                OnPropertyChanged("Value");
            }
        }
    }
}
