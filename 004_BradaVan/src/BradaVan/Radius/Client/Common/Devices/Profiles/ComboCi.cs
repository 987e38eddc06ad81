/*
 * Exposes an integer config item as a combo box selection. The stored value is the 0-based index
 * into the '|'-separated choices, read through Cis with a default and written back as an int.
 */
using System.Collections.ObjectModel;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Devices.Profiles
{
    public class ComboCi: ViewModelBase
    {
        private readonly Cis _cis;
        private readonly int _ciid;
        private readonly int _default; 

        public ComboCi(Cis cis,int ciid, int @default,string choices)
        {
            // For example, "Off|On" gives two entries, Off at index 0 and On at index 1.
            ItemsSource = new ObservableCollection<string>(choices.Split('|'));
            _cis = cis;
            _ciid = ciid;
            _default = @default;
        }

        public int Value
        {
            get
            {
                return _cis.GetInt(_ciid,_default);
            }
            set
            {
                _cis.SetInt(_ciid,value);
                OnPropertyChanged("Value");
                
            }
        }

        public ObservableCollection<string> ItemsSource { get; }

        public int SelectedIndex
        {
            get { return Value; }
            // SelectedIndex and Value share one stored integer, so setting it raises change
            // notifications for both.
            set { Value = value;
                OnPropertyChanged("SelectedIndex");
            }
        }
    }
}
