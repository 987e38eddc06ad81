using System;

namespace BradaVan.Radius.Client.Common.Channels
{
    public class ChannelMixingLevel
    {
        public double VolumeLevel { get; set; } = 1.0;
        
        /// <summary>
        /// Left-to-Right balance.
        ///       0 = left only
        ///       1 = center / equal volume in both left and right ears
        ///       2 = right only
        /// </summary>
        public double LeftToRightBalance { get; set; } = 1.0;

        /// <summary>
        /// Fully at center, full volume
        /// </summary>
        public static readonly ChannelMixingLevel FullCenter = new ChannelMixingLevel() { VolumeLevel = 1.0, LeftToRightBalance = 1.0 };

        public double LeftFactor { get; private set; }
        public double RightFactor { get; private set; }

        /// <summary>
        /// Balance lowers only the far side. At 1.5 the left level is 0.5, giving a factor of about
        /// 0.38, and the right stays 1.0. Both factors stay 0 until this runs, so rerun it after
        /// changing VolumeLevel or LeftToRightBalance.
        /// </summary>
        public void CaculateFactors()
        {
            double leftBalanceFactorLevel = LeftToRightBalance <= 1.0 ? 1.0 : (2.0 - LeftToRightBalance);
            double rightBalanceFactorLevel = LeftToRightBalance >= 1.0 ? 1.0 : LeftToRightBalance;

            double volumeFactor = GetVolumeFactor(VolumeLevel);

            double leftBalanceFactor = GetVolumeFactor(leftBalanceFactorLevel); 
            double rightBalanceFactor = GetVolumeFactor(rightBalanceFactorLevel);

            LeftFactor = volumeFactor * leftBalanceFactor;
            RightFactor = volumeFactor * rightBalanceFactor;
        }

        // Convert a level in range [0.0 - 1.0] to a factor in range [0.0 - 1.0]
        private double GetVolumeFactor(double level)
        {
            // Exponential curve with 0 mapping to 0 and 1 to 1. The midpoint 0.5 gives (e^0.5 - 1)
            // / (e - 1), about 0.38, so low levels fall off faster than linear.
            return (Math.Exp(level) - 1.0) / (Math.E - 1.0);
        }
    }
}
