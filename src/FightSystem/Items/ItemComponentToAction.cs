/*
 * Turns an item's fight components into FightActionBase objects for the fight system to run.
 * GetItemActions converts each component in the item's FightComponentGroup through
 * GetComponentAction, which picks a builder by the component's runtime type. For used Skill items
 * it also appends actions from skill containers that it fetches by identifier. Stance, hit-based,
 * critical and random damage-over-time components call GetComponentAction again for their own
 * nested components, so conversion is recursive. The isUsed flag is passed down to every level and
 * gates components marked needsToBeUsed. Sprite and description come from an EffectContainerInfo
 * built from the item or taken from a skill container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Component.Fight.ActiveCustom;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.Extension;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Active;
using GarriNix.FightSystem.Actions.Other;
using GarriNix.FightSystem.Actions.Passive;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.OvertimeEffects;
using GarriNix.General;

namespace GarriNix.FightSystem.Items
{
    /// <summary>
    /// Holds no state apart from its injected dependencies: each call builds new action objects and
    /// keeps nothing between calls.
    /// </summary>
    public class ItemComponentToAction
    {
        private readonly ILogger _logger;
        private readonly IFightSkillComponentProvider _skillComponentProvider;
        private readonly IFightStanceHitComponentProvider _stanceComponentProvider;
        /// <summary>
        /// Used only when a random damage-over-time container is requested from the skill provider.
        /// </summary>
        private readonly Random _random;

        /// <summary>
        /// Leaves all four dependencies null, so paths that log, look up skill or stance
        /// containers, or pick a random container need the four-argument constructor.
        /// </summary>
        [Preserve]
        public ItemComponentToAction() { }

        public ItemComponentToAction(
            ILogger logger, 
            IFightSkillComponentProvider skillComponentProvider, 
            IFightStanceHitComponentProvider stanceComponentProvider,
            Random random)
        {
            _logger = logger;
            _skillComponentProvider = skillComponentProvider;
            _stanceComponentProvider = stanceComponentProvider;
            _random = random;
        }
        
        /// <summary>
        /// Returns an empty list for a null item. Component actions come first, in the group's
        /// order, followed by skill container actions; components that convert to null are dropped.
        /// </summary>
        public List<FightActionBase> GetItemActions(Item item, FightActionType type, ActionContext context, bool isUsed)
        {
            if (item == null) return new List<FightActionBase>();

            // The item's name, description and sprites serve as display info for its own
            // components, while skill containers supply their own info instead.
            var itemEffectInfo = GetItemInfo(item);
            
            var components = item.GetComponent<FightComponentGroup>().GetComponents().Select(a => a as FightDataComponent).ToList();
            var actions = components.Select(component => GetComponentAction(component, type, context, isUsed, item, itemEffectInfo))
                .Where(action => action != null).ToList();

            actions.AddRange(GetSkillComponents(type, context, isUsed, item));
            
            return actions;
        }

        private EffectContainerInfo GetItemInfo(Item item)
        {
            return new EffectContainerInfo()
            {
                name = item.name,
                descriptionComponent = item.GetComponent<DescriptionComponent>(),
                spritesComponent = item.GetComponent<SpritesComponent>()
            };
        }
        
        /// <summary>
        /// Only a Skill-category item that is being used contributes skill actions; otherwise, or
        /// when the item has no FightSkillComponentsContainer, the result is empty.
        /// </summary>
        private List<FightActionBase> GetSkillComponents(FightActionType type, ActionContext context, bool isUsed, Item item)
        {
            if (item.category != ItemCategory.Skill || !isUsed) return new List<FightActionBase>();
            
            var fightSkillComponentsContainer = item.GetComponent<FightSkillComponentsContainer>();
            if (fightSkillComponentsContainer == null) return new List<FightActionBase>();
                
            return GetActionsFromSkillContainerIdentificators(type, context, isUsed, item,
                fightSkillComponentsContainer.fightEffectIds);
        }

        /// <summary>
        /// Resolves each identifier through the skill provider and concatenates the resulting
        /// actions in identifier order.
        /// </summary>
        private List<FightActionBase> GetActionsFromSkillContainerIdentificators(FightActionType type, ActionContext context, bool isUsed, Item item, List<string> identificators)
        {
            var result = new List<FightActionBase>();
            
            foreach (var identificator in identificators)
            {
                var skillFightContainer = _skillComponentProvider.GetFightSkillComponentContainer(identificator);
                    
                if(skillFightContainer == null)
                {
                    // A missing container is skipped and the later identifiers are still processed,
                    // as stance hits do.
                    _logger.Log(typeof(ItemComponentToAction), $"<color=red>failed to get effects on {identificator}</color>");
                    continue;
                }

                result.AddRange(GetActionsFromSkillComponentContainer(skillFightContainer, type, context, isUsed, item));
            }

            return result;
        }

        /// <summary>
        /// Normal containers yield one action per convertible component. Critical containers yield
        /// a single PerformSkillCrit that holds all converted components as critActions. Any other
        /// container type yields nothing.
        /// </summary>
        private List<FightActionBase> GetActionsFromSkillComponentContainer(
            FightSkillContainer container, 
            FightActionType type,
            ActionContext context, 
            bool isUsed, 
            Item item)
        {
            var result = new List<FightActionBase>();
            
            if(container.type == FightSkillComponentType.Normal)
                result.AddRange(container.fightComponents.Select(component => GetComponentAction(component, type, context, isUsed, item, container.info))
                    .Where(a => a != null));
            else if(container.type == FightSkillComponentType.Critical)
                result.Add(new PerformSkillCrit(type, context)
                {
                    critActions = container.fightComponents.Select(component => GetComponentAction(component, type, context, isUsed, item, container.info))
                        .Where(a => a != null).ToList(), isUsed = isUsed});
            
            // Logged for every container, even when the result is empty.
            _logger.LogImportant(typeof(ItemComponentToAction), $"actions {result.ToText()}");
            
            return result;
        }
        
        /// <summary>
        /// Returns null when the component requires use and the item is not used, or when no branch
        /// matches. The type checks run in this order and the first match wins, so a component that
        /// fits more than one type is handled by the earlier branch.
        /// </summary>
        private FightActionBase GetComponentAction(FightDataComponent component, FightActionType type, ActionContext context, bool isUsed, Item item, EffectContainerInfo info)
        {
            if (component.needsToBeUsed && !isUsed) return null;

            // A passive stat change is flagged as used whenever its component does not need use:
            // needsToBeUsed false with isUsed false gives true, while needsToBeUsed true only
            // reaches this line with isUsed true.
            if (component is PassiveFightComponent passiveFightComponent)
                return GetPassiveFightComponentAction(type, context, !component.needsToBeUsed | isUsed, passiveFightComponent.fightStatChange);
            if (component is ActiveFightComponent activeFightComponent)
                return GetActiveFightComponentAction(type, context, isUsed, activeFightComponent);
            if (component is OvertimeEffectComponent overtimeEffectComponent)
                return GetOvertimeEffectComponentAction(type, context, isUsed, overtimeEffectComponent, info);
            if (component is FightStanceComponent fightStanceComponent)
                return GetFightStanceComponentAction(type, context, isUsed, fightStanceComponent, item, info);
            if (component is CustomActiveFightComponent customActiveFightComponent)
                return GetCustomActiveFightComponentAction(type, context, isUsed, item, customActiveFightComponent);
            if (component is HitBasedComponent hitBasedComponent)
                return GetHitBasedActionContainer(type, context, isUsed, hitBasedComponent, item, info);

            _logger.Log("fight action for component not found!");
            
            return null;
        }

        /// <summary>
        /// Builds a stance change whose only action is a combo container. That container holds one
        /// HitFightActionContainer per resolved stance hit, each carrying the hit number, hit type,
        /// useOnEveryHit flag and its converted actions.
        /// </summary>
        private FightActionBase GetFightStanceComponentAction(FightActionType type, ActionContext context, bool isUsed, 
            FightStanceComponent fightStance, Item item, EffectContainerInfo info)
        {
            var hitComponents = GetStanceFightHitComponents(fightStance.fightHitComponents);

            // The combo container gets the same type and context as every nested action.
            var comboActionsContainerAction = new ComboActionsContainerAction(type, context);
            comboActionsContainerAction.fightActions.AddRange(hitComponents.Select(a => new HitFightActionContainer()
            {
                hitNumber = a.hitNumber,
                type = a.type,
                useOnEveryHit = a.useOnEveryHit,
                fightActions =  a.fightComponents.Select(component => GetComponentAction(component, type, context, isUsed, item, info)).ToList()
            }));
            
            return new PerformStanceChange(type, context)
            {
                stanceIdentificator = item.identifier,
                spriteIdentificator = info.GetSpriteIdentificator(SpriteUsageType.Fight),
                description = info.GetDescription(),
                stanceActions = new List<FightActionBase>
                {
                    comboActionsContainerAction
                },
                isUsed = isUsed
            };
        }

        /// <summary>
        /// Unresolved identifiers are logged as errors and skipped, and the remaining hits keep
        /// their identifier order.
        /// </summary>
        private List<FightStanceHitContainer> GetStanceFightHitComponents(List<string> identificators)
        {
            var result = new List<FightStanceHitContainer>();

            foreach (var identificator in identificators)
            {
                var fightHitComponent = _stanceComponentProvider.GetFightStanceHitComponent(identificator);
                if (fightHitComponent == null)
                {
                    _logger.LogError(typeof(ItemComponentToAction), $"error on getting {identificator} component!");
                    continue;
                }
                result.Add(fightHitComponent);
            }

            return result;
        }
        
        /// <summary>
        /// Wraps the component's hit list in a PerformAddHitBasedEffect with incoming and outgoing
        /// hit limits. useOnEveryHit is always false for these hits, unlike stance hits, which copy
        /// it from their data.
        /// </summary>
        private FightActionBase GetHitBasedActionContainer(FightActionType type, ActionContext context, bool isUsed, HitBasedComponent hitBasedComponent, Item item, EffectContainerInfo info)
        {
            return new PerformAddHitBasedEffect(type, context)
            {
                identificator = hitBasedComponent.identificator,
                incomingMaxHitCount = hitBasedComponent.incomingHitAmount,
                outcomingMaxHitCount = hitBasedComponent.outcomingHitAmount,
                hits = hitBasedComponent.fightHitComponents.Select(a => new HitFightActionContainer()
                    {
                        hitNumber = a.hitNumber, 
                        fightActions =  a.fightComponents.Select(component => GetComponentAction(component, type, context, isUsed, item, info)).ToList(),
                        type = a.hitType,
                        useOnEveryHit = false
                    }
                ).ToList(),
                isUsed = isUsed
            };
        }
        
        /// <summary>
        /// Active overtime components wrap one active action. Passive ones wrap their converted
        /// stat changes, but only the Buff type produces an action. Every other case logs and
        /// returns null.
        /// </summary>
        private FightActionBase GetOvertimeEffectComponentAction(FightActionType type, ActionContext context, bool isUsed, 
            OvertimeEffectComponent overtimeEffect, EffectContainerInfo info)
        {
            if (overtimeEffect is ActiveOverTimeEffectComponent activeOverTimeEffectComponent)
            {
                // Can be null when the active component's action type has no builder, and it is
                // still placed in overTimeActions.
                var activeFightComponentAction = GetActiveFightComponentAction(type, context, isUsed,
                    activeOverTimeEffectComponent.activeComponent);

                return new PerformAddActiveOverTimeEffect(type, context)
                {
                    effectsIdentificator = overtimeEffect.identificator,
                    spriteIdentificator = info.GetSpriteIdentificator(SpriteUsageType.Fight),
                    description = info.GetDescription(),
                    overTimeActions = new List<FightActionBase>
                    {
                        activeFightComponentAction
                    },
                    isUsed = !overtimeEffect.needsToBeUsed | isUsed,
                    endless = activeOverTimeEffectComponent.endless,
                    useChance = activeOverTimeEffectComponent.useChance,
                    durationInSeconds = activeOverTimeEffectComponent.durationInSeconds,
                    repeateRateInSeconds = activeOverTimeEffectComponent.repeateRateInSeconds
                };
            }
            else
            {
                if (overtimeEffect is PassiveOvertimeEffectComponent passiveOvertimeEffectComponent)
                {
                    // The stat changes receive the plain isUsed, not the widened flag given to the
                    // container below, and unsupported change types are dropped.
                    var components = passiveOvertimeEffectComponent.fightStatChanges.Select(a =>
                            GetPassiveFightComponentAction(type, context, isUsed, a)).Where(a => a != null).ToList();

                    if (overtimeEffect.type == OverTimeEffectType.Buff)
                    {
                        return new PerformAddPassiveOverTimeEffect(type, context)
                        {
                            effectsIdentificator = overtimeEffect.identificator,
                            spriteIdentificator = info.GetSpriteIdentificator(SpriteUsageType.Fight),
                            description = info.GetDescription(),
                            overTimeActions = components,
                            isUsed = !overtimeEffect.needsToBeUsed | isUsed,
                            endless = passiveOvertimeEffectComponent.endless,
                            useChance = passiveOvertimeEffectComponent.useChance,
                            durationInSeconds = passiveOvertimeEffectComponent.durationInSeconds
                        };
                    }
                }
                
                // Reached for passive effects of a type other than Buff and for overtime
                // components of neither subtype.
                _logger.Log("null overtime!");
            }

            return null;
        }
        
        /// <summary>
        /// Picks a case by the concrete custom component type, and each case copies the shared
        /// useChance into chance. Unmatched types, and maneuver types other than Block and Evasion,
        /// return null.
        /// </summary>
        private FightActionBase GetCustomActiveFightComponentAction(FightActionType type, ActionContext context, bool isUsed, Item item, CustomActiveFightComponent component)
        {
            switch (component)
            {
                case AddModificatorComponent addModificatorComponent:
                    return new PerformAddDamageModificator(type, context)
                    {
                        isUsed = isUsed,
                        chance = component.useChance,
                        modificator = FightSystemStaticInformation.FightTurnModificatorToDamageModificator(addModificatorComponent.modificator),
                        castDirection = addModificatorComponent.castDirection
                    };
                case AbsorptionComponent absorptionComponent:
                    return new PerformAbsorption(type, context)
                    {
                        isUsed = isUsed,
                        chance = component.useChance,
                        amount = absorptionComponent.absorptionAmount
                    };
                case ReflectionComponent reflectionComponent:
                    return new PerformDamageReflection(type, context)
                    {
                        isUsed = isUsed,
                        amount = reflectionComponent.amount,
                        chance = component.useChance
                    };
                case UnconditionalEvasionComponent unconditionalEvasionComponent:
                    // Only chance is set here; isUsed is not assigned.
                    return new PerformUnconditionalEvasion(type, context)
                    {
                        chance = component.useChance
                    };
                case DisableCombatManeuverComponent disableCombatManeuverComponent:
                    switch (disableCombatManeuverComponent.maneuverType)
                    {
                        case CombatManeuverType.Block:
                            return new PerformDisableBlock(type, context)
                            {
                                chance = component.useChance,
                                isUsed = isUsed
                            };
                        case CombatManeuverType.Evasion:
                            return new PerformDisableEvasion(type, context)
                            {
                                chance = component.useChance,
                                isUsed = isUsed
                            };
                    }
                    break;
                case TransformDamageType transformDamageType:
                    return new PerformDamageTransform(type, context)
                    {
                        chance = component.useChance,
                        isUsed = isUsed,
                        targetDamageTypes = transformDamageType.targetDamageTypes
                    };
                case AddRandomDamageOverTimeEffect addRandomDamageOverTimeEffect:
                    // The provider chooses a container for this type and infliction type using the
                    // shared Random, so repeated conversions can produce different effects.
                    var container = _skillComponentProvider.GetRandomFightSkillComponentContainer(addRandomDamageOverTimeEffect.type,
                        addRandomDamageOverTimeEffect.inflictionType, _random);
                    var actions = container.fightComponents
                        .Where(a => !(a is AddRandomDamageOverTimeEffect))
                        .Select(a => GetComponentAction(a, type, context, isUsed, item, container.info))
                        .Where(a => a != null).ToList();
                    return new PerformAddRandomDamageOverTimeEffect(type, context)
                    {
                        chance = component.useChance,
                        isUsed = isUsed,
                        actions = actions,
                        durationInSeconds = addRandomDamageOverTimeEffect.durationInSeconds
                    };
                
            }
            
            return null;
        }

        /// <summary>
        /// Point and Percentage change types map to their own action classes. Any other change type
        /// returns null, which callers that filter nulls then drop.
        /// </summary>
        private FightActionBase GetPassiveFightComponentAction(FightActionType type, ActionContext context, bool isUsed, FightStatChange statChange)
        {
            ChangeStatBase action;
            
            if (statChange.changeType == ChangeStatType.Point)
                action = new ChangeStatPoint(type, context);
            else if(statChange.changeType == ChangeStatType.Percentage)
                action = new ChangeStatPercentage(type, context);
            else
                return null;

            action.statChange = statChange;
            action.isUsed = isUsed;
            action.actionContext = context;
            
            return action;
        }
        
        /// <summary>
        /// Maps the four supported action types to their action classes, each carrying the stat
        /// change and use chance. Any other action type leaves action null, and null is returned.
        /// </summary>
        private FightActionBase GetActiveFightComponentAction(FightActionType type, ActionContext context, bool isUsed, ActiveFightComponent component)
        {
            FightActionBase action = null;
            
            switch (component.actionType)
            {
                case ComponentFightActionType.BasicAttack:
                    action = new PerformDamage(type, context)
                    {
                        isUsed = isUsed,
                        fightStatChange = component.fightStatChange,
                        chance = component.useChance
                    };
                    break;
                case ComponentFightActionType.ManaRestore:
                    action = new PerformManaRestore(type, context)
                    {
                        isUsed = isUsed,
                        fightStatChange = component.fightStatChange,
                        chance = component.useChance
                    };
                    break;
                case ComponentFightActionType.Heal:
                    action = new PerformHealAction(type, context)
                    {
                        isUsed = isUsed,
                        fightStatChange = component.fightStatChange,
                        chance = component.useChance
                    };
                    break;
                case ComponentFightActionType.BasicPercentageAttack:
                    action = new PerformBasicPercentageAttack(type, context)
                    {
                        isUsed = isUsed,
                        fightStatChange = component.fightStatChange,
                        chance = component.useChance
                    };
                    break;
            }
            
            return action;
        }
    }
}
