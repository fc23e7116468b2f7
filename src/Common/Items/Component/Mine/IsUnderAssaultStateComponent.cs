/*
 * A mine state that records who started an assault and a player name; the class has no
 * parameterless constructor, so both strings are supplied at creation.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
    public class IsUnderAssaultStateComponent : MineStateComponent
    {
        public string assaultAuthor;
        public string playerName;

        [Preserve]
        public IsUnderAssaultStateComponent(string assaultAuthor, string playerName)
        {
            this.assaultAuthor = assaultAuthor;
            this.playerName = playerName;
        }
    }
}
