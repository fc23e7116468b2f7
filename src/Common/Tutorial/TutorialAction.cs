/*
 * Tutorial steps, from three movies through fight actions such as auto attack and drinking potions
 * to choosing a hero and faction.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Tutorial
{
    public enum TutorialAction
    {
        None,
        Movie1,
        Movie2,
        Movie3,
        AutoAttack,
        DrinkPotion,
        ChooseStance,
        ChooseMob,
        ChooseSpell,
        GetReward,
        YouLose,
        ChooseHero,
        ChooseFaction,
        EndDialog,
    }
}
