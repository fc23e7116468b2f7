/*
 * Checks quest progress and task counting. A progress record built from a quest or an event holds
 * one progress per target and is complete only once every target is. A target counts only kills or
 * item ids that fit its own task. Speaker values give translation keys. An event's start, end and
 * active state follow its dates, with both bounds exclusive.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Common.Quests;
using Xunit;

namespace GarriNix.Tests
{
    public class QuestsTests
    {
        /// <summary>
        /// Mobs differ only by look and tier, and the tier defaults to Tier1.
        /// </summary>
        private static MobGenerationParameters Mob(MobLookType look, MobTier tier = MobTier.Tier1) =>
            new MobGenerationParameters { look = look, tier = tier };

        [Fact]
        public void QuestAndEventStartOneProgressPerTargetAndCompleteWhenAllAreDone()
        {
            var quest = new PlayerQuestData(new QuestClassCell
            {
                idOfQuest = "q", typeOfQuest = TypeOfQuest.Story, numberInQueueOfQuests = 2, questTarget = new QuestTarget { targetNumber = 7 }
            });
            Assert.Equal(("q", TypeOfQuest.Story, 2), (quest.idOfQuest, quest.typeOfQuest, quest.numberInQueueOfQuests));
            Assert.Equal(7, Assert.Single(quest.targetProgresses).targetNumber);

            var ev = new Events { idOfEvent = "e" };
            ev.listOfTargets.AddRange(new[] { new QuestTarget { targetNumber = 1 }, new QuestTarget { targetNumber = 2 } });
            var progress = new PlayerQuestData(ev);
            // An event yields the Event type and -1 as its queue number, with one progress per
            // target in target order.
            Assert.Equal(("e", TypeOfQuest.Event, -1), (progress.idOfQuest, progress.typeOfQuest, progress.numberInQueueOfQuests));
            Assert.Equal(new[] { 1, 2 }, progress.targetProgresses.ConvertAll(a => a.targetNumber));

            progress.GetTargetProgress(1).targetCondition = ConditionOfQuest.Completed;
            // With one of two targets done, the record still reports NotStarted rather than a
            // partial state.
            Assert.Equal(ConditionOfQuest.NotStarted, progress.CheckTasksCompletion());
            progress.GetTargetProgress(2).targetCondition = ConditionOfQuest.Completed;
            Assert.Equal(ConditionOfQuest.Completed, progress.CheckTasksCompletion());
            // An unknown target number gives null.
            Assert.Null(progress.GetTargetProgress(3));
        }

        [Fact]
        public void TargetCountsOnlyItsOwnKillsAndItems()
        {
            var kill = new QuestTarget { typeOfTask = TypeOfTask.KillMonster, unitToKill = Mob(MobLookType.Rat) };
            var killed = new List<UnitGenerationParameters>
            {
                Mob(MobLookType.Rat), Mob(MobLookType.Bear), Mob(MobLookType.Rat), Mob(MobLookType.Rat, MobTier.Tier2),
                new UniqueMobGenerationParameters { uniqueMobId = "rat" }
            };
            // Only the two plain Tier1 rats count. The bear, the Tier2 rat and the unique mob
            // whose id is rat are all excluded.
            Assert.Equal(2, kill.CheckCountAsTarget(mobsKilledLook: killed));
            // A kill target ignores item ids, even one equal to the look's name.
            Assert.Equal(0, kill.CheckCountAsTarget(new List<string> { "rat" }));

            var find = new QuestTarget { typeOfTask = TypeOfTask.FindItem, idOfStuff = "herb" };
            // Matching is case-sensitive, so Herb is not counted.
            Assert.Equal(2, find.CheckCountAsTarget(new List<string> { "herb", "stone", "herb", "Herb" }));
            Assert.Equal(0, find.CheckCountAsTarget(mobsKilledLook: killed));
            Assert.Equal(1, new QuestTarget { typeOfTask = TypeOfTask.Craft, idOfStuff = "sword" }.CheckCountAsTarget(new List<string> { "sword", "axe" }));
            // A PvP-win target counts 1 with no arguments.
            Assert.Equal(1, new QuestTarget { typeOfTask = TypeOfTask.WinInPVP }.CheckCountAsTarget());
        }

        [Fact]
        public void KeysGiveBareKeyForHeroAndSpeakerNameOtherwise()
        {
            // The Hero speaker adds nothing after the base key, while other speakers append their
            // enum name.
            Assert.Equal("quest-giver-talkTo", WhoIsTalking.Hero.GetKeyTalkingTo());
            Assert.Equal("quest-giver-", WhoIsTalking.Hero.GetKeyToTranslate());
            Assert.Equal("quest-giver-talkToAurelia", WhoIsTalking.Aurelia.GetKeyTalkingTo());
            Assert.Equal("quest-giver-PlayerSoul", WhoIsTalking.PlayerSoul.GetKeyToTranslate());
        }

        [Fact]
        public void EventIsActiveStartedAndEndedByItsDates()
        {
            var start = new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var ev = new Events { startEventTime = start, endEventTime = start.AddDays(1) };
            // IsStarted is false at exactly the start time and IsEnded is false at exactly the
            // end, so both bounds are exclusive.
            Assert.False(ev.IsStarted(start));
            Assert.True(ev.IsStarted(start.AddSeconds(1)));
            Assert.False(ev.IsEnded(start.AddDays(1)));
            Assert.True(ev.IsEnded(start.AddDays(1).AddSeconds(1)));
            // IsEventActive uses the current time, so this future event is not active, and an
            // event with default dates is not active either.
            Assert.False(ev.IsEventActive());
            Assert.False(new Events().IsEventActive());

            // Dates one hour either side of now make the event active, and an end one minute ago
            // ends it.
            ev.startEventTime = DateTime.UtcNow.AddHours(-1);
            ev.endEventTime = DateTime.UtcNow.AddHours(1);
            Assert.True(ev.IsEventActive());
            ev.endEventTime = DateTime.UtcNow.AddMinutes(-1);
            Assert.False(ev.IsEventActive());
        }
    }
}
