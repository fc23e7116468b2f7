/*
 * Definition of a tunnel: texts, rewards, nodes, challenges, the weekday for free unlocking, and,
 * if it can be unlocked for money, the currency and price.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Money;
using GarriNix.Extension;

namespace GarriNix.Common.Tunnels
{
    public class TunnelData
    {
        public string IdOffTunnel;
        public string Name;
        public string Description;
        public string Icon;
        public List<TunnelReward> Rewards;
        public List<TunnelNodeData> Nodes;
        public List<TunnelChallengeData> Challenges;
        public DayOfWeek FreeUnlockDayOfWeek;
        public bool UnlockableForMoney;
        public CurrencyType UnlockCurrency;
        public int UnlockPrice;

        [Preserve]
        public TunnelData() 
        {
            // Only Challenges is created here; Rewards and Nodes stay null until set, and
            // TunnelSavedData needs Nodes to be set.
            Challenges = new List<TunnelChallengeData>();
        }

        /// <summary>
        /// IdOffTunnel is not set by this constructor and stays null; the given lists are stored
        /// without copying.
        /// </summary>
        [Preserve]
        public TunnelData(string name, string description, string icon, List<TunnelReward> rewards, List<TunnelNodeData> nodes, List<TunnelChallengeData> challenges, DayOfWeek freeUnlockDayOfWeek, bool unlockableForMoney, CurrencyType unlockCurrency, int unlockPrice)
        {
            this.Name = name;
            this.Description = description;
            this.Icon = icon;
            this.Rewards = rewards;
            this.Nodes = nodes;
            this.Challenges = challenges;
            this.FreeUnlockDayOfWeek = freeUnlockDayOfWeek;
            this.UnlockableForMoney = unlockableForMoney;
            this.UnlockCurrency = unlockCurrency;
            this.UnlockPrice = unlockPrice;
        }
        
    }
}
