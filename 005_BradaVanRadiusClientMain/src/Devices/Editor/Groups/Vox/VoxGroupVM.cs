/*
 * VOX tab page whose five integer settings are each bound to one configuration item in the shared
 * Cis store passed to the constructor.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Devices.Profiles;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.Vox
{
    public class VoxGroupVM: CfgItemsGroupVM
    {
        public override string Header => "VOX";

        public IntCi OnsetTime { get;  }
        public IntCi HangTime { get;  }
        public IntCi IgnoreTime { get;  }
        public IntCi OnThreshold { get;  }
        public IntCi OffThreshold { get;  }

        internal VoxGroupVM(Cis cis)
        {
            // Each IntCi gets the store, its item id and three numbers. For example, the hang time
            // is built with 400, 0 and 30000, and both thresholds with -40, -50 and 30.
            OnsetTime = new IntCi(cis, Common.Devices.Ciid.VoxOnSetTime, 80, 0, 30000);
            HangTime = new IntCi(cis, Common.Devices.Ciid.VoxHangTime, 400, 0, 30000);
            IgnoreTime = new IntCi(cis, Common.Devices.Ciid.IgnoreVoxTimeout, 500, 0, 30000);
            OnThreshold = new IntCi(cis, Common.Devices.Ciid.VoxOnThreshold, -40, -50, 30);
            OffThreshold = new IntCi(cis, Common.Devices.Ciid.VoxOffThreshold, -40, -50, 30); 
        }
    }
}
