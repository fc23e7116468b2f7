/*
 * A stance component whose hits are listed by identificator instead of being held as objects.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// A stance: its hits are FightStanceHitContainer identificators.
    /// </summary>
    [RegisteredComponent]
    public class FightStanceComponent : FightDataComponent
    {
        public FightStanceType stanceType;
        /// <summary>
        /// Each string is looked up as a FightStanceHitContainer identificator, which
        /// ComponentProviders resolves with GetFightStanceHitComponent.
        /// </summary>
        public List<string> fightHitComponents;

        [Preserve]
        public FightStanceComponent()
        {
        }
    }
}
