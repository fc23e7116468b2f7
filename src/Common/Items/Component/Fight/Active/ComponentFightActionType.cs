namespace GarriNix.Common.Items.Component.Fight.Active
{
    /// <summary>
    /// BasicPercentageAttack - компонент с результатом в процентах. Для обычных атак, в не кастомной системе.
    /// BasicAttack - компонент с результатом в пунктах. Для кастомных атак.
    /// </summary>
    public enum ComponentFightActionType
    {
        /// <summary>
        /// BasicPercentageAttack gives a result in percent for ordinary attacks; BasicAttack gives
        /// a result in points for custom attacks.
        /// </summary>
        None,
        Heal,
        ManaRestore,
        ItemUseCostStatChange,
        BasicPercentageAttack,
        BasicAttack
    }
}
