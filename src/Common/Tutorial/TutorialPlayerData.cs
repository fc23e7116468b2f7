/*
 * Describes the player a tutorial sets up: look, stats and inventory components plus name, level
 * and id. The constructor creates all three components empty, so they are non-null, while Name and
 * IdOfPlayer stay null and Level zero.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Component;

namespace GarriNix.Common.Tutorial
{
    public class TutorialPlayerData
    {
        public HeroLookComponent HeroLookComponent;
        public UnitStatsComponent UnitStatsComponent;
        public InventoryComponent InventoryComponent;
        public string Name;
        public int Level;
        public string IdOfPlayer;

        [Preserve]
        public TutorialPlayerData()
        {
            HeroLookComponent = new HeroLookComponent();
            UnitStatsComponent = new UnitStatsComponent();
            InventoryComponent = new InventoryComponent();
        }
    }
}
