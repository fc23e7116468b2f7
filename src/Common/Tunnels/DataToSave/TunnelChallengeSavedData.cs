/*
 * Saved progress of one challenge, built from its TunnelChallengeData definition.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels.DataToSave
{
    public class TunnelChallengeSavedData
    {
        public string ChallengeId;
        public DateTime ExpirationDate;
        public bool Completed;

        [Preserve, JsonConstructor]
        public TunnelChallengeSavedData() { }

        public TunnelChallengeSavedData(TunnelChallengeData challenge)
        {
            this.ChallengeId = challenge.IdOffChallenge;
            // Only CloseTunnelInTime challenges get a deadline, CloseTimeInSeconds from now in
            // UTC; for example, 90 seconds at 12:00:00 gives 12:01:30. Other challenge types keep
            // DateTime.MinValue, and Completed starts false.
            if (challenge.Type == ChallengeType.CloseTunnelInTime)
                this.ExpirationDate = DateTime.UtcNow.AddSeconds(challenge.CloseTimeInSeconds);
        }
    }
}
