/*
 * Message for boss lobby exchanges: boss id, request type, player and mob lists, lobby condition,
 * a success flag and the author id.
 */
using GarriNix.FightSystem.Fightables;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;

namespace GarriNix.Common.BossesOnMap
{
    public class BossMapTransfer
    {
        public string bossId;
        public BossMapStaticInformation.BossMapRequestType requestType;
        public PlayerListContainer playerList;
        public MobListContainer bossMobs;
        public BossMapStaticInformation.BossMapLobbyCondition lobbyCondition;
        public bool requestSuccess;
        public string authorId;

        [Preserve]
        public BossMapTransfer()
        {
        }
    }
}
