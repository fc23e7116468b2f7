/*
 * Response with tunnel definitions, an operation success flag, the current tunnel and node ids,
 * mob data, and the saved PlayerTunnelData.
 */
using System.Collections.Generic;
using GarriNix.Common.Tunnels.DataToSave;
using GarriNix.FightSystem.Fightables;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels
{
    public class TunnelsResponse
    {
        public List<TunnelData> Tunnels;

        public bool OperationSuccess;

        public string CurrentTunnelId;

        public string CurrentNodeId;

        public MobListContainer mobDatas;

        public PlayerTunnelData TunnelsData;

        [Preserve]
        public TunnelsResponse() { }
    }
}
