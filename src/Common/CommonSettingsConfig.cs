/*
 * Groups shared settings: timeEventSettings, continiousConnectionSeconds,
 * pleaseComeBackNotificationInMin and a BundlesConfig. The constructor creates only bundlesConfig,
 * so timeEventSettings stays null and both numbers stay zero until they are assigned.
 */
using GarriNix.Attributes;
using GarriNix.Common.Bundles;
using GarriNix.Common.Time;

namespace GarriNix.Common
{
    public class CommonSettingsConfig
    {
        public TimeEventSettings timeEventSettings;
        public double continiousConnectionSeconds;
        public int pleaseComeBackNotificationInMin;
        public BundlesConfig bundlesConfig;

        [Preserve]
        public CommonSettingsConfig()
        {
            bundlesConfig = new BundlesConfig();
        }
    }
}
