/*
 * Holds tunables for map bosses: per-tier multipliers for bait and skip prices, fail and respawn
 * delays, a default bait price, and a fail-delay skip price bounded by a maximum and a minimum
 * amount, with a descension amount and rate in seconds.
 */
using System.Collections.Generic;
using GarriNix.Common.Money;
using GarriNix.Common.Mobs;
using GarriNix.Common.Items.Component;
using GarriNix.Attributes;

namespace GarriNix.Common.BossesOnMap
{
    public class BossConfig
    {
        public Dictionary<MobTier, float> tierBaitPriceMultiplier;
        public Dictionary<MobTier, float> tierSkipPriceMultiplier;
        public int failDelayInSeconds;
        public int respawnDelayInSeconds;
        public CurrencyContainer defaultBaitPrice;

        public CurrencyContainer failDelaySkipPriceMax;
        public int failDelaySkipPriceDescensionAmount = 0;
        public int failDelaySkipPriceDescensionRateInSeconds = 60;
        public int failDelaySkipPriceMinAmount = 0;

        [Preserve]
        public BossConfig()
        {
            // Both tier maps start empty rather than null, so a config with no tier entries still
            // has maps to look in.
            tierBaitPriceMultiplier = new Dictionary<MobTier, float>();
            tierSkipPriceMultiplier = new Dictionary<MobTier, float>();
        }
    }
}
