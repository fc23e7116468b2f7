/*
 * Saved progress of one tunnel: its id, expiry, one record per node and per tunnel challenge, and
 * whether it was opened for money. The TunnelData constructor builds fresh records from the
 * definition, while the list constructor stores the lists it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels.DataToSave
{
    public class TunnelSavedData
    {
        public string TunnelId;
        public DateTime ExpirationDate;
        public List<TunnelChallengeSavedData> ChallengesSavedData;
        public List<TunnelNodeSavedData> NodesSavedData;

        public bool OpenedForMoney;

        [Preserve, JsonConstructor]
        public TunnelSavedData()
        {
            ChallengesSavedData = new List<TunnelChallengeSavedData>();
            NodesSavedData = new List<TunnelNodeSavedData>();
        }

        
        /// <summary>
        /// Stores the given lists themselves, so later changes to them show here too, and null
        /// arguments stay null.
        /// </summary>
        public TunnelSavedData(string tunnelId, DateTime expirationDate, List<TunnelNodeSavedData> nodesSavedData, List<TunnelChallengeSavedData> challengesSavedData)
        {
            this.TunnelId = tunnelId;
            this.ExpirationDate = expirationDate;
            this.NodesSavedData = nodesSavedData;
            this.ChallengesSavedData = challengesSavedData;
        }

        public TunnelSavedData(TunnelData tunnelData, bool forMoney = false)
        {
            TunnelId = tunnelData.IdOffTunnel;

            //Setting expiration date
            if (forMoney && DateTime.UtcNow.Date.AddDays(1).DayOfWeek == tunnelData.FreeUnlockDayOfWeek)
            {
                ExpirationDate = DateTime.UtcNow.Date.AddDays(1).AddSeconds(-1);
            }
            else
            {
                ExpirationDate = DateTime.UtcNow.Date.AddDays(1).AddSeconds(-1);
            }


            // tunnelData.Nodes must not be null because Select runs on it directly, while a null
            // or empty challenge list becomes an empty list.
            NodesSavedData = GetTunnelNodeInitialProgress(tunnelData);
            ChallengesSavedData = GetTunnelChallengeSavedDataInitialProgress(tunnelData);
            this.OpenedForMoney = forMoney;
        }

        private List<TunnelNodeSavedData> GetTunnelNodeInitialProgress(TunnelData tunnelData)
        {
            return tunnelData.Nodes.Select(node => new TunnelNodeSavedData(node)).ToList();
        }

        private List<TunnelChallengeSavedData> GetTunnelChallengeSavedDataInitialProgress(TunnelData tunnelData)
        {
            if (tunnelData.Challenges == null || tunnelData.Challenges.Count == 0)
                return new List<TunnelChallengeSavedData>();

            return tunnelData.Challenges.Select(a => new TunnelChallengeSavedData(a)).ToList();
        }
    }
}
