/*
 * Outcome of an assault: which assault type was fought and the fight's result. Unlike Assault,
 * both fields are public and stay writable after construction.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;
using GarriNix.Common.Rewards;
using GarriNix.FightSystem.Fightables;
using GarriNix.Extension;
using GarriNix.FightSystem;

namespace GarriNix.Common.AssaultFeature
{
    public class AssaultResult 
    {
        public AssaultType assaultType;
        public ResultOfFight resultType;

        [Preserve]
        public AssaultResult(AssaultType assaultType, ResultOfFight resultType)
        {
            this.assaultType = assaultType;
            this.resultType = resultType;
        }
    }
}
