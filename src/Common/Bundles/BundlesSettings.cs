using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Bundles
{
    /// <summary>
    /// Pairs a list of supported version strings with per-region bundle URLs; both lists start
    /// empty rather than null.
    /// </summary>
    public class BundlesSettings
    {
        public List<string> suportedVersions;
        public List<BundleRegionUrl> bundleUrls;
        
        [Preserve]
        public BundlesSettings()
        {
            suportedVersions = new List<string>();
            bundleUrls = new List<BundleRegionUrl>();
        }
    }
}
