/*
 * Keeps per-faction reward counts for mines, along with the records that describe individual
 * mines. FactionRewardsData holds a list of MineRewardsData with one entry per mine id:
 * MineRewarded raises an entry's count, GetRewardedAmount reads it and AllAwardedMoreThenTimes
 * compares every count with a threshold. MineData pairs a mine's coordinates and type with a
 * PlayersMineInfo record that its constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Rewards.Components;

namespace GarriNix.Common.Mines
{
    public class FactionRewardsData
    {
        public RewardTransferComponent rewardForFaction;
        public List<MineRewardsData> mineRewardsDatas;

        [Preserve]
        public FactionRewardsData()
        {
            mineRewardsDatas = new List<MineRewardsData>();
            rewardForFaction = new RewardTransferComponent();
        }

        /// <summary>
        /// The first reward for an id adds an entry whose count already starts at 1, and later
        /// calls increment it, so rewarding "a" three times leaves howMuchTimeWasAwarded at 3. Ids
        /// match by ordinal string equality, and a null id is stored and matched like any other id.
        /// </summary>
        public void MineRewarded(string mineId)
        {
            var mine = mineRewardsDatas.FirstOrDefault(a => string.Equals(mineId, a.mineId));
            if (mine == null)
            {
                mineRewardsDatas.Add(new MineRewardsData(mineId));
            }
            else
            {
                mine.howMuchTimeWasAwarded++;
            }
        }

        /// <summary>
        /// An unknown id reports 0, the same as a mine that was never rewarded.
        /// </summary>
        public int GetRewardedAmount(string mineId)
        {
            var mine = mineRewardsDatas.FirstOrDefault(a => string.Equals(mineId, a.mineId));
            return mine != null
              ? mine.howMuchTimeWasAwarded
              : 0;
        }

        /// <summary>
        /// The check uses &gt;=, so with amount 2 a list of counts {2, 3} passes. An empty list
        /// also returns true because All holds vacuously, while a null list returns false.
        /// </summary>
        public bool AllAwardedMoreThenTimes(int amount)
        {
            if (mineRewardsDatas == null)
            {
                return false;
            }
            return mineRewardsDatas.All(a => a.howMuchTimeWasAwarded >= amount);
        }
    }

    public class MineRewardsData
    {
        public string mineId;
        public int howMuchTimeWasAwarded;

        [Preserve]
        public MineRewardsData()
        {
        }

        public MineRewardsData(string mineId)
        {
            this.mineId = mineId;
            howMuchTimeWasAwarded = 1;
        }
    }

    internal class MinesStaticInformation
    {
    }

    public class PlayersMineInfo
    {
        public string tileId;
        public string mineId;
        public MineResourcesType type;
        public DateTime farmStarted;
        public double coeff;
        public bool rewarded;
        public int howMuchTimeWasAwarded;

        [Preserve]
        public PlayersMineInfo()
        {
            tileId = string.Empty;
            mineId = string.Empty;
            type = MineResourcesType.None;
            farmStarted = DateTime.MaxValue;
            coeff = 0;
            rewarded = false;
            howMuchTimeWasAwarded = 0;
        }
    }

    public class MineData
    {
        public double latitude;
        public double longitude;
        public string mineId;
        public MineResourcesType typeOfMine;
        public PlayersMineInfo additionalMineInfo;

        [Preserve]
        public MineData()
        {
            additionalMineInfo = new PlayersMineInfo();
        }
    }
}
