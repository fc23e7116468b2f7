/*
 * A mine state recording a player key and a player name, both passed to its only constructor.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
    public class PlayerOpenMineWindowStateComponent : MineStateComponent
    {
        public string playerId;
        public string playerName;

        [Preserve]
        public PlayerOpenMineWindowStateComponent(string playerId, string playerName)
        {
            this.playerId = playerId;
            this.playerName = playerName;
        }
    }
}
