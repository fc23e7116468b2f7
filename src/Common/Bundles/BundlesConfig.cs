/*
 * Bundle download settings: BundlesConfig lists BundlesSettings entries, which pair supported
 * versions with BundleRegionUrl region-to-URL pairs; the list starts empty.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Bundles
{
    public class BundleRegionUrl
    {
        public string regionName;
        public string bundleUrl;

        [Preserve]
        public BundleRegionUrl()
        {
        }
    }


    public class BundlesConfig
    {
        public List<BundlesSettings> bundlesSettings;

        [Preserve]
        public BundlesConfig()
        {
            bundlesSettings = new List<BundlesSettings>();
        }
    }
}
