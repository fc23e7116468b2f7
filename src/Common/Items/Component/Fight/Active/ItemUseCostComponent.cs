using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.Active
{
    /// <summary>
    /// The stat an item costs to use (action type ItemUseCostStatChange); FightCore charges it
    /// when the item is used.
    /// </summary>
    [RegisteredComponent]
    public class ItemUseCostComponent : ActiveFightComponent
    {
        [Preserve]
        public ItemUseCostComponent()
        {
        }
    }
}
