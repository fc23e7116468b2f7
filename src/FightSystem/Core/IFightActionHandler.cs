using System.Collections.Generic;

using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;

using GarriNix.Common.Stats;

namespace GarriNix.FightSystem.Core
{
    public interface IFightActionHandler
    {
        /// <summary>
        /// Returns deterministic Random Generator for all Fightables in Battle
        /// </summary>
        /// <returns></returns>
        System.Random GetRandom();
        
        List<ActionResult> ProcessActions(List<FightActionBase> actions);
        
        /// <summary>
        /// Returns sipmly the stat without direct changings of fightable specifically by take into account from the current opponent.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="stat"></param>
        /// <param name="damageType"></param>
        /// <returns></returns>
        double GetFightableStatWithCurrentDifference(IFightable target, StatCategory stat, DamageType damageType);

        IEnumerable<ActionResult> GetFightableActionsResults(IFightable attacker);
        
        /// <summary>
        /// Net health change for the target from the actions being processed.
        /// </summary>
        double GetActionsHealthDifference(IFightable target);

        DamageType GetForcedDamageType(IFightable attacker);
    }
}
