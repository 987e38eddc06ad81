using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// WPF counterpart of SyButton's sizing: Small is a 26x26 square, Default is 23 high and at
    /// least 75 wide, and Custom leaves Width and Height to the caller.
    /// </summary>
    public class SyWpfButton : Button
    {
        public enum BtnSize
        {
            Small,
            Default,
            Custom
        }

        private BtnSize _buttonSize;

        public SyWpfButton()
        {
            ButtonSize = BtnSize.Default;
        }

        public BtnSize ButtonSize
        {
            get => _buttonSize;
            set
            {
                _buttonSize = value;
                switch (value)
                {
                    case BtnSize.Small:
                        Width = 26;
                        Height = 26;
                        break;
                    case BtnSize.Default:
                        MinWidth = 75;
                        Height = 23;
                        break;
                }
            }
        }
    }
}
