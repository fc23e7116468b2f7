/*
 * Definition of one tunnel node: its index in the tunnel, arena, fight mode, stars, rewards,
 * challenges and a unit group to generate mobs from. Mob lookups go through GetAllMobLooksInNode,
 * so ids set by SetUniqueIdentificatorsToMobs can later be found by GetMobWithId.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.General;
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation;
using System.Linq;
using GarriNix.Extension;

namespace GarriNix.Common.Tunnels
{
    public class TunnelNodeData
    {
        public string IdOffNode;
        public int IndexInTunnel;
        public ArenaTypes ArenaType;
        public FightMode Mode;
        public bool StarsEnabled;
        public string[] StarsRewards;
        public bool LastNode;
        public List<TunnelChallengeData> Challenges;
        public List<TunnelReward> Rewards;
        public RandomUnitGroupGenerationInfo unitGroup;

        [Preserve]
        public TunnelNodeData()
        {
            Challenges = new List<TunnelChallengeData>();
        }

        public void SetUniqueIdentificatorsToMobs()
        {
            // Each unit in both lists gets its own new GUID string.
            List<UnitGenerationParameters> looks = GetAllMobLooksInNode();
            foreach (var look in looks)
                look.SetIdentificator(Guid.NewGuid().ToString());
        }

        public UnitGenerationParameters GetMobWithId(string mobId)
        {
            List<UnitGenerationParameters> looks = GetAllMobLooksInNode();
            // Returns the first unit whose id matches exactly, or null when none matches or there
            // is no unit group.
            return looks.FirstOrDefault(look => string.Equals(look.identificator, mobId));
        }

        public List<UnitGenerationParameters> GetAllMobLooksInNode()
        {
            List<UnitGenerationParameters> result = new List<UnitGenerationParameters>();

            if (unitGroup == null)
                return result;

            // Main units come first, then additional units; when unitGroup is set, both of its
            // lists must be non-null.
            result.AddRange(unitGroup.units);
            result.AddRange(unitGroup.additionalUnits);
            return result;
        }
    }
}
