/*
 * Static fight-system tables: the item categories counted as outfit, the active action types used
 * by default for defence and for attack, and a one-to-one conversion from FightTurnModificator to
 * DamageModificator.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common;
using GarriNix.Common.Items.Component.Fight.ActiveCustom;
using GarriNix.Common.Items.Enums;
using GarriNix.FightSystem.Actions.Active;

namespace GarriNix.FightSystem
{
    public static class FightSystemStaticInformation
    {
        /// <summary>
        /// The field is readonly but the list stays mutable, so Add or Remove changes it for every
        /// caller.
        /// </summary>
        public static readonly List<ItemCategory> outfitCategories = new List<ItemCategory>
        {
            ItemCategory.Amulet,
            ItemCategory.Armor,
            ItemCategory.Buff,
            ItemCategory.Ring,
            ItemCategory.Skill,
            ItemCategory.Weapon,
            ItemCategory.Stance,
            ItemCategory.ConstantModifier
        };
        /// <summary>
        /// Entries are Type objects, not action instances.
        /// </summary>
        public static readonly List<Type> defaultDefenceActiveActions = new List<Type>
        {
            typeof(PerformPhysicalCritDamage),
            typeof(PerformPhysicalEvasion),
            typeof(PerformPhysicalBlock)
        };

        public static readonly List<Type> defaultAttackActiveActions = new List<Type>
        {
            typeof(PerformManaRecovery)
        };

        public static DamageModificator FightTurnModificatorToDamageModificator(FightTurnModificator turnModificator)
        {
            // Each listed case maps to the DamageModificator of the same name. Any value not
            // listed, such as an integer cast to the enum, falls to default and yields None
            // instead of throwing.
            switch (turnModificator)
            {
                case FightTurnModificator.None:
                    return DamageModificator.None;
                case FightTurnModificator.Evasion:
                    return DamageModificator.Evasion;
                case FightTurnModificator.Block:
                    return DamageModificator.Block;
                case FightTurnModificator.Unblockable:
                    return DamageModificator.Unblockable;
                case FightTurnModificator.Unevasionable:
                    return DamageModificator.Unevasionable;
                default:
                    return DamageModificator.None;
            }
        }
    }
}
