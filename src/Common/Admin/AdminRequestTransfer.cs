/*
 * Carries one admin request: a password, the request type, and fields that only some request types
 * read, such as a ban reason, a player range, a reward, a target player or a restart delay.
 */
using GarriNix.Common.Interactions;
using GarriNix.Common.Rewards.Components;
using GarriNix.Attributes;

namespace GarriNix.Common.Admin
{
    public class AdminRequestTransfer
    {
        public string password;
        public AdminRequestType typeOfAdminRequest;

        public string banReason;

        //For getting too {fromNumber} to {toNumber} players
        public int fromNumber;
        public int toNumber;

        public RewardTransferComponent awardForPlayer;
        public LitePlayer playerLiteInfo;

        public int timeBeforeRestartInSec;

        [Preserve]
        public AdminRequestTransfer() { }
    }
}
