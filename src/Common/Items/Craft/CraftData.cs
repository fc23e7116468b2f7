/*
 * Tracks a player's progress through the stages of one craft, keeping one StageProgress per stage
 * of a CraftComponent. The two arrays are matched by index, and each call is given the
 * CraftComponent, so the same stage number must address both. StartStage checks and pays for a
 * stage and starts its timer. A stage then counts as finished once its craftTime has passed or
 * FinishStage marks it Completed. GetCondition, IsCompleted and GetCurrentStageNumber summarise
 * the stages from these two signals.
 */
namespace GarriNix.Common.Items.Craft
{
    using System;
    using GarriNix.Common.Items.Component;
    using GarriNix.Attributes;
    using Money;

    /// <summary>
    /// Explain every stage of craft
    /// DB object
    /// </summary>
    public class CraftData
    {
        /// <summary>
        /// Identifier used to look up this craft; the boost check matches it against the crafted
        /// item's identifier.
        /// </summary>
        public string craftId;
        public StageProgress[] stageProgresses;
        public string baseItemId;

        [Preserve]
        public CraftData()
        {
        }

        public CraftData(string craftId, CraftComponent craftInfo)
        {
            this.craftId = craftId;
            // The progress array gets the same length as the stage definitions, and every stage
            // starts in None.
            this.stageProgresses = new StageProgress[craftInfo.craftStages.Length];

            for (int i = 0; i < craftInfo.craftStages.Length; i++)
                this.stageProgresses[i] = new StageProgress()
                {
                    condition = CraftCondition.None
                };
        }

        public bool StageIsFinished(CraftComponent craftComponent, int stageNumber)
        {
            // Out-of-range stage numbers report "not finished" rather than throwing.
            if(!(stageNumber < stageProgresses.Length))
                return false;

            return stageProgresses[stageNumber].StageIsFinished(craftComponent.craftStages[stageNumber]);
        }

        public CraftCondition GetStageCondition(int stageNumber)
        {
            // An out-of-range stage reports None.
            if(!(stageNumber < stageProgresses.Length))
                return CraftCondition.None;

            return stageProgresses[stageNumber].condition;
        }

        public CraftCondition GetCondition(CraftComponent craftComponent)
        {
            // Completion takes precedence: when every stage is finished, either by flag or by
            // elapsed time, the result is Completed.
            if (IsCompleted(craftComponent))
                return CraftCondition.Completed;

            var res = CraftCondition.None;

            // Otherwise any stage still flagged InProgress makes the whole craft InProgress, even
            // if its time has elapsed; with no such stage the result is None.
            foreach (var stageProgress in stageProgresses)
                if (stageProgress.condition == CraftCondition.InProgress)
                    res = CraftCondition.InProgress;


            return res;
        }

        public bool IsCompleted(CraftComponent craftComponent)
        {
            // Every stage must be finished; with zero stages the loop never runs and the craft
            // counts as completed.
            bool isCompleted = true;

            for (int i = 0; i < stageProgresses.Length; i++)
                isCompleted &= stageProgresses[i].StageIsFinished(craftComponent.craftStages[i]);

            return isCompleted;
        }

        /// <summary>
        /// Order matters here: the requirements are checked first, then the items are removed, the
        /// start price is charged and the timer is started. Last, the base item is unequipped if it
        /// is in the inventory.
        /// </summary>
        public void StartStage(int stageNumber, Inventory inventory, Pouch pouch, CraftComponent craftComponent)
        {
            if (craftComponent == null)
                return;

            var stage = craftComponent.craftStages[stageNumber];
            // When the inventory or pouch falls short, nothing is consumed and the stage stays in
            // its previous condition.
            if(!stage.CanStartThisStage(inventory,pouch))
                return;

            inventory.RemoveFromInventory(stage.requiredItems);

            // Stages without a start price cost only items.
            if (stage.startCraftPrice != null)
                pouch.ProcessTransaction(stage.startCraftPrice, MoneyValueType.Spent);

            stageProgresses[stageNumber].Start(craftComponent.craftStages[stageNumber].craftTime);

            if (inventory.IsInventoryContains(baseItemId))
                inventory.UnEquip(inventory.TryGetItem(baseItemId));
            
        }

        /// <summary>
        /// Marks a stage Completed at once, for example after a boost, so that StageIsFinished
        /// returns true regardless of the timer.
        /// </summary>
        public void FinishStage(int stageNumber)
        {
            if(!(stageNumber < stageProgresses.Length))
                return;

            stageProgresses[stageNumber].condition = CraftCondition.Completed;
        }

        /// <summary>
        /// Returns the first stage that is neither flagged Completed nor timed out; e.g. with
        /// stages 0 and 1 done and 2 running, the result is 2.
        /// </summary>
        public int GetCurrentStageNumber(CraftComponent craftComponent)
        {
            for (int i = 0; i < stageProgresses.Length; i++)
                if (stageProgresses[i].condition != CraftCondition.Completed &&
                   !StageIsFinished(craftComponent, i))
                    return i;

            // When every stage is done, the last index is returned; with zero stages this is -1.
            return stageProgresses.Length-1;
        }

    }

    /// <summary>
    /// Progress of one craft stage: when it started and whether it is unstarted, running or
    /// completed.
    /// </summary>
    public class StageProgress
    {
        public DateTime startTime;
        public CraftCondition condition;

        [Preserve]
        public StageProgress()
        {
        }

        public void Start(int craftTime)
        {
            // A stage with craftTime 0 or less completes immediately; otherwise it starts running.
            condition = craftTime > 0 ? CraftCondition.InProgress : CraftCondition.Completed;
            // The start is recorded in UTC so that StageIsFinished can compare it with
            // DateTime.UtcNow.
            startTime = DateTime.UtcNow;            
        }

        public bool StageIsFinished(CraftStage stageData)
        {
            // A Completed flag wins over the timer, and a stage that was never started is never
            // finished.
            if (condition == CraftCondition.Completed)
                return true;

            if (condition == CraftCondition.None)
                return false;

            // ToUniversalTime leaves a UTC-kind value unchanged; e.g. craftTime 90 makes dif reach
            // zero 90 seconds after startTime, from which point the stage counts as finished.
            var dif = startTime.ToUniversalTime().AddSeconds(stageData.craftTime) - DateTime.UtcNow;

            return dif.TotalSeconds <= 0;
        }

    }
}
