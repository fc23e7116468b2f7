/*
 * Builds and resolves fight turns. Each public entry point gathers fight actions from default
 * attacks, the used item, equipped outfit items, over-time effects and hit-based effects. It wires
 * them to one shared action handler and logger, processes them, and wraps the action results into
 * a FightTurnResult tagged with a turn type. Actions go through SetupActions before ProcessActions
 * on every path that processes them. Attack-side and defence-side actions are gathered per target
 * under a shared ActionContext, so the author's actions repeat for each target. Auto-attacks also
 * append combo and hit-counter records that are built directly as results rather than processed as
 * actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Extension;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Active;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Items;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.OvertimeEffects;
using GarriNix.General;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Enums;

namespace GarriNix.FightSystem.Core
{
    /// <summary>
    /// The handler, item converter and stats provider are created or received once and reused by
    /// every call. Each turn builds fresh action lists, so the core keeps no per-turn state of its
    /// own.
    /// </summary>
    public class FightCore : IFightCore
    {
        /// <summary>
        /// Built here rather than injected, so every action set up by this core shares this one
        /// handler for processing and stat reads.
        /// </summary>
        readonly IFightActionHandler _actionHandler;
        readonly ILogger _logger;
        /// <summary>
        /// Receives the same Random instance as the action handler, so both draw from one sequence.
        /// </summary>
        readonly ItemComponentToAction _itemComponentToAction;
        readonly FightStatsGenerationProvider _statsGenerationProvider;

        public FightCore(ILogger logger, Random random, IFightSkillComponentProvider skillComponentProvider,
            IFightStanceHitComponentProvider stanceComponentProvider, FightStatsGenerationProvider statsGenerationProvider)
        {
            // The handler gets the stats generation provider too, which it needs when reading
            // stats with equipment.
            _actionHandler = new FightActionHandler(logger, random, statsGenerationProvider);
            _logger = logger;
            _statsGenerationProvider = statsGenerationProvider;

            _itemComponentToAction = new ItemComponentToAction(_logger, skillComponentProvider, stanceComponentProvider, random);
        }

        /// <summary>
        /// A null item means an auto-attack with the first equipped weapon, or unarmed when none is
        /// equipped. Actions are gathered in a fixed order: default actions, then item actions,
        /// then over-time effect actions, then hit-based actions for auto-attacks only. They are
        /// then set up and processed in one batch.
        /// </summary>
        public FightTurnResult GetItemUseResult(IFightable author, List<IFightable> targets, Item item)
        {
            _logger.Log(GetType(), $"item used {item?.identifier}");
            var autoAttack = item == null;
            var actions = new List<FightActionBase>();
            // Equipped slots may hold nulls, so they are skipped before the category test. When no
            // weapon is found, item stays null and withoutWeapon switches on the unarmed damage
            // action.
            if (autoAttack)
                item = author.GetEquippedItems().Where(a => a != null)
                             .FirstOrDefault(a => a.GetCategory() == ItemCategory.Weapon);
            var withoutWeapon = item == null;

            actions.AddRange(GetDefaultActiveActions(author, targets, autoAttack, withoutWeapon));
            // For an auto-attack the found weapon is passed as the used item, so its actions are
            // flagged used and its identifier is reported in the result.
            actions.AddRange(GetFightablesItemsActions(author, targets, item));
            actions.AddRange(GetFightablesOverTimeEffectsActions(author, targets));
            if(autoAttack)
                actions.AddRange(GetHitBasedActions(author, targets));

            SetupActions(actions);
            var result = _actionHandler.ProcessActions(actions);
            // These records are created directly, not processed. The +1 hit counts exist only in
            // the results, and the elapsed check reads the counts as they currently stand on each
            // effect.
            if (autoAttack)
            {
                result.AddRange(GetComboChanges(author, targets));
                result.AddRange(GetHitBasedChanges(author, targets));
                result.AddRange(RemoveElapsedHitBasedChanges(author, targets));
            }

            // Example: a null item with a sword equipped gives type AutoAttack with the sword's
            // identifier. A used potion gives ItemUsed with the potion's identifier.
            return GetResultContainter(result, autoAttack 
                                                   ? FightTurnType.AutoAttack
                                                   : FightTurnType.ItemUsed, item?.identifier);
        }

        public double GetFightStat(IFightable owner, StatCategory stat, DamageType type)
        {
            var actions = new List<FightActionBase>();
            // The owner is both attacker and target, and no item is passed, so no equipped item is
            // flagged as used. Only the attack side is gathered, so each passive counts once. The
            // processed results are discarded and only the stat with its current difference is read.
            var context = new ActionContext(owner, owner);
            actions.AddRange(GetEquippedItemsActions(owner, FightActionType.Attack, context, null));
            actions.AddRange(GetPlayerOverTimeEffectsActions(owner, FightActionType.Attack, context, true));

            SetupActions(actions);

            _actionHandler.ProcessActions(actions);
            return _actionHandler.GetFightableStatWithCurrentDifference(owner, stat, type);
        }

        /// <summary>
        /// Each used effect is resolved in its own setup-and-process batch, and all results are
        /// concatenated into one turn of type RepeatableOvertimeOccurred.
        /// </summary>
        public FightTurnResult GetRepeatableOverTimeEffectsUseResult(List<OverTimeEffectUseContainer> effectsContainers)
        {
            var results = new List<ActionResult>();
            foreach (var container in effectsContainers)
            {
                foreach (var effect in container.usedEffects)
                {
                    results.AddRange(GetRepeatableOverTimeEffectUseResult(container.owner, effect));
                }
            }

            return GetResultContainter(results, FightTurnType.RepeatableOvertimeOccurred, string.Empty);
        }

        /// <summary>
        /// Only effects already reporting Elapsed are removed. An owner with none yields an empty
        /// result list that still produces an OvertimeEffectExpired turn.
        /// </summary>
        public FightTurnResult RemoveExpiredOvertimeEffects(IFightable owner)
        {
            var actions = GetFightableElapsedEffects(owner);
            SetupActions(actions);
            return GetResultContainter(_actionHandler.ProcessActions(actions), FightTurnType.OvertimeEffectExpired, string.Empty);
        }

        /// <summary>
        /// Without an item, the combo's current hit time is used. With an item, its UseComponent
        /// time is used, and an item without one gives 0. Example: 1.5 seconds gives 1500. The cast
        /// to int drops any fractional millisecond.
        /// </summary>
        public int GetApplyTimeInMilliseconds(IFightable fightable, Item usedItem)
        {
            var time = 0;
            if (usedItem == null)
                time += (int)TimeSpan.FromSeconds(fightable.GetComboInfo().CurrentHitTimeInSeconds).TotalMilliseconds;
            else
            {
                var useComponent = usedItem.GetComponent<UseComponent>();
                if(useComponent != null)
                    time += (int)TimeSpan.FromSeconds(useComponent.useTimeInSeconds).TotalMilliseconds;
            }

            return time;
        }

        /// <summary>
        /// Sets each fightable's starting Health to its maximum health including equipment.
        /// Example: a HealthMax of 250.7 gives an initial Health of 250, because the cast
        /// truncates.
        /// </summary>
        public void SetupFightablesStartStats(List<IFightable> fightables)
        {
            foreach (var fightable in fightables)
                fightable.GetCurrentFightStats().GetStat(StatCategory.Health).value.initialValue =
                    (int)fightable.GetStatWithEquipment(StatCategory.HealthMax, DamageType.None, _statsGenerationProvider).GetValue();
        }

        /// <summary>
        /// Records the cost of starting an item use before its effects are resolved. Each of the
        /// two parts is added only when it is non-null, so an item with neither gives an empty
        /// ItemIntent turn.
        /// </summary>
        public FightTurnResult GetItemUseIntentResult(IFightable author, Item usedSkillItem)
        {
            var results = new List<ActionResult>();
            var spendResult = GetItemSpendResult(author, usedSkillItem);
            if(spendResult != null)
                results.Add(spendResult);

            var useCost = GetItemUseCostResult(author, usedSkillItem);
            if(useCost != null)
                results.Add(useCost);

            return GetResultContainter(results, FightTurnType.ItemIntent, usedSkillItem.identifier);
        }

        #region HitBasedActions

        /// <summary>
        /// The author's hit-based effects are read for outgoing hits and each target's for incoming
        /// hits. Their actions are only gathered here, and the caller's SetupActions wires them.
        /// </summary>
        List<FightActionBase> GetHitBasedActions(IFightable author, List<IFightable> targets)
        {
            var result = new List<FightActionBase>();
            result.AddRange(GetFightableHitBasedAction(author, HitType.Outcoming));
            foreach (var target in targets)
                result.AddRange(GetFightableHitBasedAction(target, HitType.Incoming));

            return result;
        }

        /// <summary>
        /// Each container can return several hit actions for the given direction. Their action
        /// lists are flattened in order into one list.
        /// </summary>
        List<FightActionBase> GetFightableHitBasedAction(IFightable fightable, HitType type)
        {
            var result = new List<FightActionBase>();
            foreach (var container in fightable.GetHitBasedEffects().hitBasedEffects)
            {
                var allLists = container.GetHitAction(type).Select(a => a.fightActions).ToList();
                foreach (var list in allLists)
                    result.AddRange(list);
            }

            return result;
        }

        /// <summary>
        /// Author first, then targets in list order, matching the order used by GetHitBasedChanges.
        /// </summary>
        List<ActionResult> RemoveElapsedHitBasedChanges(IFightable author, List<IFightable> targets)
        {
            var results = new List<ActionResult>();
            results.AddRange(GetFightableElapsedHitBasedChanges(author));
            foreach (var target in targets)
                results.AddRange(GetFightableElapsedHitBasedChanges(target));

            return results;
        }

        /// <summary>
        /// An effect is marked for removal only when both its incoming and its outgoing counts
        /// exceed their maximums. Example: incoming 3 over a max of 2 with outgoing 5 over a max of
        /// 4 qualifies. Incoming 3 over 2 with outgoing 1 under 4 does not.
        /// </summary>
        IEnumerable<ActionResult> GetFightableElapsedHitBasedChanges(IFightable fightable)
        {
            return fightable.GetHitBasedEffects().hitBasedEffects.Where(a => a.currentIncomingHitCount > a.incomingMaxHitCount
                                 && a.currentOutcomingHitCount > a.outcomingMaxHitCount)
                            .Select(a => new ActionResult 
                                    {
                                        context = new ActionContext(null, null),
                                        target = fightable,
                                        hitBasedChange = new HitBasedEffectsChange
                                                         {
                                                             effectToRemove = a
                                                         }
                                    });
        }

        /// <summary>
        /// Every hit-based effect on the author gets a result raising its outgoing count by one.
        /// Every effect on each target gets one raising its incoming count. No effect is filtered,
        /// so effects that are about to be removed are counted as well.
        /// </summary>
        List<ActionResult> GetHitBasedChanges(IFightable author, List<IFightable> targets)
        {
            var results = new List<ActionResult>();
            results.AddRange(author.GetHitBasedEffects().hitBasedEffects
                                   .Select(a => new ActionResult
                                          {
                                              context = new ActionContext(null, null),
                                              target = author,
                                              hitBasedChange = new HitBasedEffectsChange
                                                               {
                                                                   effectToUpdate = a,
                                                                   effectToUpdateOutcomingHitCount = a.currentOutcomingHitCount + 1
                                                               }
                                          }));
            foreach (var target in targets)
            {
                results.AddRange(target.GetHitBasedEffects().hitBasedEffects
                                       .Select(a => new ActionResult
                                              {
                                                  context = new ActionContext(null, null),
                                                  target = target,
                                                  hitBasedChange = new HitBasedEffectsChange
                                                                   {
                                                                       effectToUpdate = a,
                                                                       effectToUpdateIncomingHitCount = a.currentIncomingHitCount + 1
                                                                   }
                                              }));
            }
            return results;
        }

        #endregion

        #region Repeatable overtime effects

        /// <summary>
        /// The target acts as both attacker and target, and only its defence-side items and passive
        /// effects join the effect's own actions. The final action stamps the effect with the
        /// current UTC time as its last repeat date.
        /// </summary>
        List<ActionResult> GetRepeatableOverTimeEffectUseResult(IFightable target, OverTimeEffect effect)
        {
            var actions = new List<FightActionBase>();
            var context = new ActionContext(target, target);
            // The effect's stored actions are added as they are, unlike
            // GetPlayerOverTimeEffectsActions, which copies them.
            actions.AddRange(effect.fightActions);
            actions.AddRange(GetEquippedItemsActions(target, FightActionType.Defense, context, null));
            actions.AddRange(GetPlayerOverTimeEffectsActions(target, FightActionType.Defense, context, true));
            actions.Add(new PerformUpdateRepeatableOverTimeEffectUseDate(FightActionType.Attack, context)
                        {
                            effectIdentificator = effect.identificator,
                            lastRepeatDate = DateTime.UtcNow,
                            isUsed = true
                        });

            SetupActions(actions);
            return _actionHandler.ProcessActions(actions);
        }

        #endregion

        /// <summary>
        /// Flattens each ActionResult into a ResultContainer that carries identifiers instead of
        /// fightable references. Records built with an empty context, such as combo or hit-based
        /// changes, get a null author.
        /// </summary>
        FightTurnResult GetResultContainter(List<ActionResult> results, FightTurnType type, string usedItemIdentifier)
        {
            _logger.Log(GetType(), $"{results.ToText()} {type} {usedItemIdentifier}");

            FightTurnResult result 
                = new FightTurnResult
                  {
                      usedItemIdentifier = usedItemIdentifier,
                      type = type,
                      results = results.Select(a => new ResultContainer
                                                    {
                                                        author = a.context?.attacker?.GetIdentifier(),
                                                        target = a.target?.GetIdentifier(),
                                                        statChange = a.statChange,
                                                        effectChange = a.effectChange,
                                                        hitBasedEffectsChange = a.hitBasedChange,
                                                        itemChange = a.itemChange,
                                                        comboChange = a.comboChange
                                                    }).ToList()
                  };
            _logger.Log(GetType(), $"Result container: \n{result}");
            return result;
        }

        #region IntentResult

        /// <summary>
        /// Returns null for a missing item or when nothing changes. A cooldown item records the
        /// current UTC time as its use date. A countable potion is decremented by one. Example: a
        /// potion with a cooldown gives difference -1 and a set date. A countable non-potion
        /// without a cooldown gives null.
        /// </summary>
        ActionResult GetItemSpendResult(IFightable author, Item item)
        {
            if (item == null)
                return null;

            // The default DateTime acts as the marker for "no use date". It is compared against at
            // the check below.
            DateTime useDate = new DateTime();
            var amount = 0;
            var cooldownComponent = item.GetComponent<CooldownComponent>();
            if (cooldownComponent != null)
                useDate = DateTime.UtcNow;

            var countableComponent = item.GetComponent<CountableComponent>();
            if (countableComponent != null && item.GetCategory() == ItemCategory.Potion)
                amount = -1;

            if (useDate == new DateTime() && amount == 0)
                return null;

            return new ActionResult
                   {
                       context = new ActionContext(null, null),
                       target = author,
                       itemChange = new ItemChange
                                    {
                                        itemIdentificator = item.identifier,
                                        difference = amount,
                                        useDate = useDate
                                    }
                   };
        }

        /// <summary>
        /// Percentage costs scale the current value of the affected stat's max category. Example: a
        /// max of 200 with amount 0.1 gives 20. Other costs use the amount unchanged. The
        /// difference is stored with the component's own sign.
        /// </summary>
        ActionResult GetItemUseCostResult(IFightable author, Item item)
        {
            var useCostComponent = item.GetComponent<ItemUseCostComponent>();
            if(useCostComponent == null)
                return null;

            double amount;
            if (useCostComponent.fightStatChange.changeType == ChangeStatType.Percentage)
            {
                StatCategory statMaxToCheck = StatsStaticInformation.GetStatMaxCategory(useCostComponent.fightStatChange.affectedStat);
                amount = author.GetCurrentFightStats().GetStat(statMaxToCheck).GetValue() * useCostComponent.fightStatChange.amount;
            }
            else
            {
                amount = useCostComponent.fightStatChange.amount;
            }

            return new ActionResult
                   {
                       context = new ActionContext(author, author),
                       target = author,
                       statChange = new StatChange
                                    {
                                        changeReason = ChangeReasonType.ItemUseCost,
                                        needToSave = true,
                                        affectedStat = useCostComponent.fightStatChange.affectedStat,
                                        damageModificator = DamageModificator.None,
                                        damageApplyType = DamageApplyType.None,
                                        visualChangingType = VisualStatChangingType.None,
                                        difference = amount
                                    }
                   };
        }

        #endregion 

        #region GetActions

        /// <summary>
        /// Gives each action, and every internal action it contains, the shared handler and logger.
        /// ProcessActions comes after this in every caller, so nested actions are wired as well as
        /// top-level ones.
        /// </summary>
        void SetupActions(List<FightActionBase> actions)
        {
            foreach (var action in actions)
            {
                action.context = _actionHandler;
                action.logger = _logger;
                foreach (var internalAction in action.AllInternalActions())
                {
                    internalAction.context = _actionHandler;
                    internalAction.logger = _logger;
                }
            }
        }

        /// <summary>
        /// When the author is also the target, only its attack-side items are added, so its items
        /// are not counted for defence as well.
        /// </summary>
        List<FightActionBase> GetFightablesItemsActions(IFightable author, List<IFightable> targets, Item item)
        {
            var actions = new List<FightActionBase>();
            foreach (var target in targets)
            {
                // Each target gets its own context. The author's attack items and that target's
                // defence items are paired per target, so the author's item actions are repeated
                // for every target. An author that targets itself is gathered once, as in GetFightStat.
                var context = new ActionContext(author, target);
                actions.AddRange(GetEquippedItemsActions(author, FightActionType.Attack, context, item));
                if (target != author)
                    actions.AddRange(GetEquippedItemsActions(target, FightActionType.Defense, context, null));
            }

            return actions;
        }

        /// <summary>
        /// Every target is marked as taking an incoming hit, then the owner's combo is advanced to
        /// its next hit. The owner's record comes last.
        /// </summary>
        List<ActionResult> GetComboChanges(IFightable owner, List<IFightable> targets)
        {
            var results = new List<ActionResult>();
            results.AddRange(targets.Select(target => new ActionResult
                                                      {
                                                          context = new ActionContext(null, null),
                                                          target = target,
                                                          comboChange = new ComboChange
                                                                        {
                                                                            incomingHit = true
                                                                        }
                                                      }));
            results.Add(new ActionResult
                        {
                            context = new ActionContext(null, null),
                            target = owner,
                            comboChange = new ComboChange
                                          {
                                              moveToNextHit = true
                                          }
                        });
            return results;
        }

        /// <summary>
        /// Follows the same per-target pairing as GetFightablesItemsActions. Passive-only is
        /// requested for both sides, so active over-time effects never join an item-use turn.
        /// </summary>
        List<FightActionBase> GetFightablesOverTimeEffectsActions(IFightable owner, List<IFightable> targets)
        {
            var actions = new List<FightActionBase>();
            foreach (var target in targets)
            {
                var context = new ActionContext(owner, target);
                actions.AddRange(GetPlayerOverTimeEffectsActions(owner, FightActionType.Attack, context, true));
                if (target != owner)
                    actions.AddRange(GetPlayerOverTimeEffectsActions(target, FightActionType.Defense, context, true));
            }

            return actions;
        }

        /// <summary>
        /// The removal actions get type None and no context, so the target is set on each action
        /// explicitly.
        /// </summary>
        List<FightActionBase> GetFightableElapsedEffects(IFightable owner)
        {
            return owner.GetOverTimeEffects()
                        .effects.Where(a => a.Elapsed())
                        .Select(a => (FightActionBase) new PerformRemoveOverTimeEffect(FightActionType.None, null)
                                                       {
                                                           effectToRemove = a,
                                                           target = owner
                                                       }).ToList();
        }

        /// <summary>
        /// Elapsed effects are always skipped. When getOnlyPassive is true, effects of type
        /// ActiveOverTimeEffect are skipped as well.
        /// </summary>
        List<FightActionBase> GetPlayerOverTimeEffectsActions(IFightable owner, FightActionType type, ActionContext context, bool getOnlyPassive)
        {
            var actions = new List<FightActionBase>();
            var effects = owner.GetOverTimeEffects().effects;
            foreach (var effect in effects)
            {
                if(effect.Elapsed())
                    continue;

                if (getOnlyPassive && (effect as ActiveOverTimeEffect) != null)
                    continue;

                // Copies of the effect's actions are set up, so with several targets each target
                // gets its own.
                var effectActions = effect.fightActions.Select(a => a.Copy()).ToList();
                foreach (var action in effectActions)
                    action.Setup(type, context);
                actions.AddRange(effectActions);
            }
            
            _logger.Log(GetType(), $"effects of {owner.GetIdentifier()}: " + actions.ToText());

            return actions;
        }

        /// <summary>
        /// Only non-null equipped items in the outfit categories take part. A used item outside
        /// those categories, such as a skill or potion, is added first and flagged used. An
        /// equipped outfit item is flagged used only when it is the used item itself.
        /// </summary>
        List<FightActionBase> GetEquippedItemsActions(IFightable owner, FightActionType type, ActionContext context, Item usedItem)
        {
            var items = owner.GetEquippedItems().Where(a => a != null).Where(a => FightSystemStaticInformation.outfitCategories.Contains(a.category));
            var result = new List<FightActionBase>();
            if (usedItem != null && !FightSystemStaticInformation.outfitCategories.Contains(usedItem.category))
                result.AddRange(GetItemActions(type, context, usedItem, true));

            foreach (var item in items)
                result.AddRange(GetItemActions(type, context, item, item == usedItem));
            
            _logger.LogImportant(GetType(), $"{owner.GetIdentifier()} item actions: {result.ToText()} \n equippedItems: {owner.GetEquippedItems().ToText()}");
            return result;
        }

        /// <summary>
        /// Delegates to the shared converter, which turns the item's components into actions for
        /// the given side and context.
        /// </summary>
        List<FightActionBase> GetItemActions(FightActionType type, ActionContext context, Item item, bool isUsed)
        {
            return _itemComponentToAction.GetItemActions(item, type, context, isUsed);
        }
        
        /// <summary>
        /// Each target gets an attack set and a defence set under one shared context. Both sets
        /// come back empty unless this is an auto-attack.
        /// </summary>
        List<FightActionBase> GetDefaultActiveActions(IFightable fightable, List<IFightable> targets, bool autoAttack, bool withoutWeapon)
        {
            var actions = new List<FightActionBase>();
            foreach (var target in targets)
            {
                var context = new ActionContext(fightable, target);
                actions.AddRange(SetupDefaultActionsToFightable(FightActionType.Attack, context, autoAttack, withoutWeapon));
                actions.AddRange(SetupDefaultActionsToFightable(FightActionType.Defense, context, autoAttack, withoutWeapon));
            }

            return actions;
        }

        /// <summary>
        /// Default action types are created by reflection through a constructor taking the action
        /// type and context. If creation throws, the error is logged and the actions built so far
        /// are returned.
        /// </summary>
        List<FightActionBase> SetupDefaultActionsToFightable(FightActionType type, ActionContext context, bool autoAttack, bool withoutWeapon)
        {
            var result = new List<FightActionBase>();
            try
            {
                if (autoAttack)
                {
                    // Default defence actions are added without the used flag, while the default
                    // attack actions below are flagged used.
                    var basicActions = FightSystemStaticInformation.defaultDefenceActiveActions
                                                                   .Select(a => Activator.CreateInstance(a, type, context) as FightActionBase).ToList();
                    result.AddRange(basicActions);
                    var defaultAttackActions = FightSystemStaticInformation.defaultAttackActiveActions
                                                                            .Select(a => Activator.CreateInstance(a, type, context) as FightActionBase).ToList();
                    foreach (var action in defaultAttackActions)
                        action.isUsed = true;
                    result.AddRange(defaultAttackActions);

                    // Unarmed auto-attacks add a physical damage action driven by the
                    // PhysicalAttack stat. It is flagged used like the default attack actions.
                    if(withoutWeapon)
                        result.Add(new PerformDamage(type, context)
                                   {
                                       fightStatChange = new FightStatChange
                                                         {
                                                             affectedStat = StatCategory.PhysicalAttack,
                                                             damageType = DamageType.Physical,
                                                             visualStatChangingType = VisualStatChangingType.Physical
                                                         },
                                       isUsed = true
                                   });
                }
            }
            catch (Exception e)
            {
                _logger.Log(GetType(), $"wrong action! {e}");
            }
            
           
            return result;
        }

        #endregion
    }
}
