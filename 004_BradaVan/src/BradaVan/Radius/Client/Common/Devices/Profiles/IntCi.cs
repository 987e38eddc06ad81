using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Devices.Profiles
{
    public class IntCi : ViewModelBase
    {
        private readonly Cis _cis;
        private readonly int _ciid;
        private readonly int _default;
        private readonly int _minValue;
        private readonly int _maxValue;

        public IntCi(Cis cis, int ciid, int @default, int minValue,int maxValue)
        {
            _cis = cis;
            _ciid = ciid;
            _default = @default;
            _minValue = minValue;
            _maxValue = maxValue;
        }

        /// <summary>
        /// Gets or sets the current Device value of this configuration item.
        /// Clamps the incoming value to the specified min and max value.
        /// </summary>
        public int Value
        {
            get
            {
                // Stored values are returned unclamped.
                return _cis.GetInt(_ciid, _default);
            }
            set
            {
                var val = value;
                // Example: with min 0 and max 100, 150 stores "100". If min exceeds max, max wins.
                if (val < _minValue) val = _minValue;
                if (val > _maxValue) val = _maxValue;
                _cis.SetInt(_ciid,val);
                OnPropertyChanged("Value");
                
            }
        }
    }
}
