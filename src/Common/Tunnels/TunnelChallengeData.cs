/*
 * Definition of a tunnel challenge: id, texts, icon, item reward id, type and condition values.
 * TunnelChallengeSavedData turns CloseTimeInSeconds into a deadline for CloseTunnelInTime
 * challenges.
 */
using System;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Mobs.Generation;
using GarriNix.FightSystem.Fightables;
using GarriNix.Extension;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels
{
    public class TunnelChallengeData
    {
        public string IdOffChallenge;
        public string Name;
        public string Description;
        public string Icon;
        public string ItemRewardId;
        public ChallengeType Type;

        //Condition
        public ItemCategory WinWithoutCategory;
        public float CloseTimeInSeconds;

        [Preserve]
        public TunnelChallengeData() { }
    }
}
