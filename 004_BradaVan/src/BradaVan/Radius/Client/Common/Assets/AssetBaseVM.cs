/*
 * Wraps an AssetVM for display, tracking whether the asset is enabled, selectable and selected,
 * and deriving UserStateColor from the asset's transmission state and the selection. The color is
 * recomputed whenever Selected is set and whenever the AssetVM raises
 * StateColorEvaluationRequested; the constructor subscribes to that event and Dispose
 * unsubscribes. A click arrives through MouseDownCommand. It toggles Selected only when selection
 * is allowed and drag mode is off, then reports the asset through SelectionAction.
 */
using BradaVan.Common.Visual.MVVM;
using System;

namespace BradaVan.Radius.Client.Common.Assets
{
    public class AssetBaseVM : ViewModelBase, IDisposable
    {
        public AssetVM AssetVM { get; }

        bool _enabled, _selected;
        AssetStateColor _userStateColor;
        bool _canBeSelected;

        public AssetBaseVM(AssetVM assetVM)
        {
            AssetVM = assetVM;
            MouseDownCommand = new GUIAction((_) => MouseDown());
            Enabled = true;
            // Setting CanBeSelected to false also forces Selected to false. That runs
            // EvaluateStateColor, which reads AssetVM, so AssetVM must already be assigned above;
            // this chain is what gives UserStateColor its first value.
            CanBeSelected = false;
            AssetVM.StateColorEvaluationRequested += AssetVM_StateColorEvaluationRequested;
        }

        public virtual void Dispose()
        {
            // Without this, the AssetVM's event keeps a reference to this wrapper and keeps
            // calling EvaluateStateColor after the wrapper is dropped.
            AssetVM.StateColorEvaluationRequested -= AssetVM_StateColorEvaluationRequested;
        }

        private void AssetVM_StateColorEvaluationRequested(object sender, EventArgs e)
        {
            EvaluateStateColor();
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnPropertyChanged("Enabled");
            }
        }
        void MouseDown()
        {
            if (AssetVM.AssetRepository.AssetDragModeEnabled)
            {
                return;
            }
            if (CanBeSelected)
            {
                // The toggle happens before the callback, so SelectionAction sees the new Selected
                // value.
                Selected = !Selected;
                SelectionAction?.Invoke(AssetVM);
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                OnPropertyChanged("Selected");

                EvaluateStateColor();
            }
        }

        private void EvaluateStateColor()
        {
            // A state outside these three cases leaves UserStateColor as it was. Selection
            // overrides every state: for example, a Transmitting asset that is selected shows
            // Selected.
            switch (AssetVM.TransmissionState)
            {
                case AssetTransmissionState.Receiving:
                    UserStateColor = Selected ? AssetStateColor.Selected : AssetStateColor.Receiving;
                    break;
                case AssetTransmissionState.Transmitting:
                    UserStateColor = Selected ? AssetStateColor.Selected : AssetStateColor.Transmitting;
                    break;
                case AssetTransmissionState.Idle:
                    UserStateColor = Selected ? AssetStateColor.Selected : AssetStateColor.Idle;
                    break;
            }
        }
        public AssetStateColor UserStateColor
        {
            get { return _userStateColor; }
            set
            {
                _userStateColor = value;
                OnPropertyChanged("UserStateColor");
            }
        }
        public bool CanBeSelected
        {
            get { return _canBeSelected; }
            set
            {
                _canBeSelected = value;
                OnPropertyChanged("CanBeSelected");

                if (!value)
                {
                    Selected = false;
                }
            }
        }

        public Action<AssetVM> SelectionAction { get; set; }
        public GUIAction MouseDownCommand { get; }
    }
}
