/*
 * Realtime fight message for a map boss: sender, boss id, both sides' health and the item used.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.BossesOnMap
{
    public class BossMapRealtimeTransfer
    {
        public string author;
        public string bossId;
        public double bossHealth;
        public double authorHealth;
        public string usedItemIdentificator;
        
        [Preserve]
        public BossMapRealtimeTransfer()
        {
        }
    }
}
