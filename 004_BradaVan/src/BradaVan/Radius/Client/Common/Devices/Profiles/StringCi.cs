using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Devices.Profiles
{
    public class StringCi : ViewModelBase
    {
        private readonly Cis _cis;
        private readonly int _ciid;
        private readonly string _default;
        private readonly int _maxNumChars;

        public StringCi(Cis cis, int ciid, string @default, int maxNumChars)
        {
            _cis = cis;
            _ciid = ciid;
            _default = @default;
            _maxNumChars = maxNumChars;
        }

        /// <summary>
        /// Gets or sets the current Device value of this configuration item.
        /// Truncates the incoming value to the specified maximum number of characters.
        /// </summary>
        public string Value
        {
            get
            {
                // Stored strings are returned untruncated.
                return _cis.GetString(_ciid, _default);
            }
            set
            {
                var val = value;
                // Example: maxNumChars 4 turns "Radio1" into "Radi". value must not be null.
                if (val.Length > _maxNumChars) val = val.Substring(0, _maxNumChars);
                _cis.SetString(_ciid, val);
                OnPropertyChanged("Value");
            }
        }
    }
}
