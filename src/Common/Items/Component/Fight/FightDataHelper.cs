using System.Linq;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.General;

namespace GarriNix.Common.Items.Component.Fight
{
    public static class FightDataHelper
    {
        /// <summary>
        /// Passive stat changes that can be composed are added into the first of them, and the
        /// others leave the item.
        /// </summary>
        public static void ComposeFightComponents(Item item, ILogger logger)
        {
            var passives = item.components.OfType<PassiveFightComponent>().ToList();
            for (var i = 0; i < passives.Count; i++)
            {
                foreach (var other in passives.Skip(i + 1).Where(a => passives[i].fightStatChange.CanBeComposed(a.fightStatChange)).ToList())
                {
                    passives[i].fightStatChange.Compose(other.fightStatChange);
                    item.components.Remove(other);
                    passives.Remove(other);
                    logger.Log(typeof(FightDataHelper), $"{item.identifier}: composed {other.fightStatChange.affectedStat}");
                }
            }
        }
    }
}
