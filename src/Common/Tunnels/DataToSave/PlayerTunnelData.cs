/*
 * Saved tunnel progress records and a list of dates for free tunnel openings; both lists start
 * empty.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels.DataToSave
{
    public class PlayerTunnelData
    {
        public List<TunnelSavedData> tunnelsSavedData;
        public List<DateTime> freeTunnelOpenDatas;

        [Preserve]
        public PlayerTunnelData()
        {
            tunnelsSavedData = new List<TunnelSavedData>();
            freeTunnelOpenDatas = new List<DateTime>();
        }
    }

}
