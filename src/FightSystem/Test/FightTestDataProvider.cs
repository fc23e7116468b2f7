/*
 * Builds fixed items and combo definitions for fight tests, with no shared state: every method
 * creates and returns new objects. Each item method creates an Item from a name and an
 * ItemCategory, then attaches components that hold its fight data: stat changes, use and cooldown
 * times, mana costs, targeting, sprites, appearance and level ranges. Skills get their effects in
 * one of two ways: a list of effect id strings, or active and over-time components written inline.
 * The FightCombo methods return hit lists with timing windows and an animator layer. GetTestCombo
 * picks one of four hit tables by gender and wielding type.
 */
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Combos;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Test
{
    /// <summary>
    /// Class for configuring test items for fight tests.
    /// </summary>
    public static class FightTestDataProvider
    {
        /// <summary>
        /// Gives the skill its effect only by the id "humilation" in a
        /// FightSkillComponentsContainer, so no damage or stat numbers appear here. The method sets
        /// only cost, use and cooldown times, sprite, appearance and level range. Unlike the inline
        /// skills further down, it adds no TargetableComponent.
        /// </summary>
        public static Item GetHumilationNew()
        {
            // Name and identifier are both "humilation". The identifier is set through the object
            // initializer, after the constructor has taken the name.
            var humilation = new Item("humilation", ItemCategory.Skill)
            {
                identifier = "humilation"
            };
            // The list holds a single id. This string is the only link from this item to the
            // effect that does the actual work.
            humilation.AddComponent(new FightSkillComponentsContainer()
            {
                fightEffectIds = new System.Collections.Generic.List<string>()
                {
                    "humilation",
                }
            });
            // The cost is a flat point change of -5 on Mana. Every ItemUseCostComponent in this
            // class writes its cost as a negative amount, whether the change type is Point or
            // Percentage.
            humilation.AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -5, changeType = ChangeStatType.Point, affectedStat = StatCategory.Mana } });
            // A 2-second use time and an 8-second cooldown. This cooldown is four times the use
            // time, while most skills below use 2 for both.
            humilation.AddComponent(new UseComponent() { useTimeInSeconds = 2 });
            humilation.AddComponent(new CooldownComponent() { useRateInSeconds = 8 });
            humilation.AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "humilation"},
                }
            });
            // Only the target body part, Head, is set in the appearance data. projectileVelocity
            // keeps its default here, whereas the other skills set it explicitly.
            humilation.AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "humilation",
                data = new SkillAppearanceData()
                {
                    targetBodyPartForProjectile = BodyPartName.Head,
                }
            });
            // The level range 1 to 100 is shared by every item in this class that has a
            // LevelRangeComponent.
            humilation.AddComponent(new LevelRangeComponent() { minLevel = 1, maxLevel = 100 });
            return humilation;
        }


/// <summary>
/// Effect-id version of GetFireIdol. It returns an item with the same name and identifier,
/// "fireidol", so the two can't be told apart by those keys. Here the fight effects come from two
/// ids instead of inline components, and the mana cost is a flat 10 points instead of a fraction.
/// </summary>
public static Item GetFireIdolNew()
        {
            var fireIdol = new Item("fireidol", ItemCategory.Skill)
            {
                identifier = "fireidol"
            };
            // The two ids stand for the direct hit and the burn. "fire_idol_burn" is the same
            // string that GetFireIdol uses as the identificator of its over-time effect.
            fireIdol.AddComponent(new FightSkillComponentsContainer()
            {
                fightEffectIds = new System.Collections.Generic.List<string>()
                {
                    "fireidol_normal",
                    "fire_idol_burn",
                }
            });
            // A flat point cost of -10 Mana, twice that of GetHumilationNew, against the
            // fractional -0.25 Percentage cost of GetFireIdol.
            fireIdol.AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -10, changeType = ChangeStatType.Point, affectedStat = StatCategory.Mana } });
            fireIdol.AddComponent(new UseComponent() { useTimeInSeconds = 2 });
            fireIdol.AddComponent(new CooldownComponent() { useRateInSeconds = 2 });
            fireIdol.AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "fireidol"},
                }
            });
            // The skill aims at exactly one target of type Enemy. This matches the
            // TargetableComponent on every inline attack skill in this class.
            fireIdol.AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy });
            // A projectile velocity of 48 is also used by GetFireIdol and GetCurseOfWeakness.
            fireIdol.AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "fireidol",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 48,
                }
            });
            fireIdol.AddComponent(new LevelRangeComponent() { minLevel = 1, maxLevel = 100 });
            return fireIdol;
        }

        
        
        /// <summary>
        /// A knife weapon with a passive bonus of 8 points of PhysicalAttack and a basic attack
        /// action. Its WeaponTypeComponent marks it as one-handed.
        /// </summary>
        public static Item GetOneHandWeapon()
        {
            var oneHandSword = new Item("one_hand_sword", ItemCategory.Weapon);
            // needsToBeUsed is false on this passive bonus. On GetAnotherSword and GetSword it is
            // true, so tests can cover both settings.
            oneHandSword.AddComponent(new PassiveFightComponent { needsToBeUsed = false, fightStatChange = new FightStatChange { amount = 8, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical, visualStatChangingType = VisualStatChangingType.Physical } });
            // Neither gender nor race changes the mesh. The model sits on the RightHand body part
            // and plays with the "OneHand" animator id.
            oneHandSword.AddComponent(new AppearanceComponent {appearanceIdentificator = "knife_0", genderAffectsToMesh = false, raceAffectsToMesh = false, bodyPart = BodyPartName.RightHand, animatorId = "OneHand"});
            // The active component holds no value of its own: change type None and amount 0. It
            // names only the stat, damage type and visual type for the basic attack, and a
            // useChance of 1.
            oneHandSword.AddComponent(new ActiveFightComponent {  actionType = ComponentFightActionType.BasicAttack, needsToBeUsed = true, useChance = 1, fightStatChange = new FightStatChange { changeType = ChangeStatType.None, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical, visualStatChangingType = VisualStatChangingType.Physical, amount = 0} });
            // The type component gives Knife, OneHand and WeaponDamageType.None. It is passed
            // through the constructor, not an initializer.
            oneHandSword.AddComponent(new WeaponTypeComponent(WeaponType.Knife, WieldingType.OneHand, WeaponDamageType.None));
            return oneHandSword;
        }

        /// <summary>
        /// Differs from GetOneHandWeapon only in the appearance id and the WeaponTypeComponent:
        /// Flamberge with TwoHand wielding. The item name, the +8 passive bonus, the RightHand body
        /// part and the "OneHand" animator id are the same as there.
        /// </summary>
        public static Item GetTwoHandWeapon()
        {
            var twoHandWeapon = new Item("one_hand_sword", ItemCategory.Weapon);
            twoHandWeapon.AddComponent(new PassiveFightComponent { needsToBeUsed = false, fightStatChange = new FightStatChange { amount = 8, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical, visualStatChangingType = VisualStatChangingType.Physical } });
            twoHandWeapon.AddComponent(new AppearanceComponent {appearanceIdentificator = "flameberg_14_undine_bone", genderAffectsToMesh = false, raceAffectsToMesh = false, bodyPart = BodyPartName.RightHand, animatorId = "OneHand"});
            twoHandWeapon.AddComponent(new ActiveFightComponent {  actionType = ComponentFightActionType.BasicAttack, needsToBeUsed = true, useChance = 1, fightStatChange = new FightStatChange { changeType = ChangeStatType.None, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical, visualStatChangingType = VisualStatChangingType.Physical, amount = 0} });
            // This component alone marks the weapon as two-handed. GetTestCombo keys its layer and
            // hit table on WieldingType.TwoHand.
            twoHandWeapon.AddComponent(new WeaponTypeComponent(WeaponType.Flamberge, WieldingType.TwoHand, WeaponDamageType.None));
            return twoHandWeapon;
        }

        /// <summary>
        /// Builds a stance item with a single component. It is an Attack stance, and its hit list
        /// holds one id string, "di_falcon".
        /// </summary>
        public static Item RepstaDiFalcone()
        {
            // The item category is Stance. The name and identifier are both "reposta_di_falcone",
            // spelled differently from the method name.
            var falcon = new Item("reposta_di_falcone", ItemCategory.Stance)
            {
                identifier = "reposta_di_falcone"
            };
            falcon.AddComponent(new FightStanceComponent
            {
                stanceType = FightStanceType.Attack,
                fightHitComponents = new System.Collections.Generic.List<string>
                {
                    "di_falcon"
                }
            });
            return falcon;
        }

        /// <summary>
        /// Inline version of the fire skill: a direct hit plus a timed burn, each a fraction of
        /// MagicAttack. Worked example: the burn repeats every 1 second for 3 seconds, so there are
        /// 3 intervals. At 0.066 each that is 0.198, and with the 1.3 hit the total is 1.498 times
        /// MagicAttack, if each interval applies once.
        /// </summary>
        public static Item GetFireIdol()
        {
            var fireIdol = new Item("fireidol", ItemCategory.Skill)
            {
                identifier = "fireidol"
            };
            // Percentage amounts in this method are written as fractions: 1.3 for the hit, 0.066
            // for the burn and -0.25 for the cost.
            fireIdol.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Fire, visualStatChangingType = VisualStatChangingType.Fire } });
            // The burn's identificator "fire_idol_burn" matches an id in GetFireIdolNew. Its type
            // is Buff, and useChance is 1. The nested ActiveFightComponent sets no needsToBeUsed
            // of its own.
            fireIdol.AddComponent(new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "fire_idol_burn", type = OverTimeEffectType.Buff, endless = false, repeateRateInSeconds = 1, durationInSeconds = 3, useChance = 1, activeComponent = new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, fightStatChange = new FightStatChange { amount = 0.066, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Fire, visualStatChangingType = VisualStatChangingType.Fire } } });
            fireIdol.AddComponent(new UseComponent() { useTimeInSeconds = 2 });
            fireIdol.AddComponent(new CooldownComponent() { useRateInSeconds = 2 });
            fireIdol.AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "fireidol"},
                }
            });
            fireIdol.AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy });
            // The mana cost is Percentage with amount -0.25, so it scales with Mana instead of
            // being a flat number.
            fireIdol.AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.25, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } });
            fireIdol.AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "fireidol",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 48,
                }
            });
            // The only inline attack skill in this class with a LevelRangeComponent. Electric
            // bolt, frost star, thunderbolt, curse, divine support and mystic ally have none.
            fireIdol.AddComponent(new LevelRangeComponent() { minLevel = 1, maxLevel = 100 });
            return fireIdol;
        }


        /// <summary>
        /// Same structure as GetFireIdol with Electric damage. Worked example: the shock repeats
        /// every 1 second for 5 seconds at 0.33 of MagicAttack. That gives 5 × 0.33 = 1.65 on top
        /// of the 1.3 hit, if each interval applies once.
        /// </summary>
        public static Item GetElectricBolt()
        {
            var electricBolt = new Item("electricbolt", ItemCategory.Skill)
            {
                identifier = "electricbolt"
            };
            electricBolt.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Electric, visualStatChangingType = VisualStatChangingType.Electric } });
            electricBolt.AddComponent(new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "electric_bolt_shock", type = OverTimeEffectType.Buff, endless = false, repeateRateInSeconds = 1, durationInSeconds = 5, useChance = 1, activeComponent = new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, fightStatChange = new FightStatChange { amount = 0.33, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Electric, visualStatChangingType = VisualStatChangingType.Electric } } });
            electricBolt.AddComponent(new UseComponent() { useTimeInSeconds = 2 });
            // Use time and cooldown are both 2 seconds. GetFireIdol, GetThunderBolt,
            // GetDivineSupport and GetMysticAlly use the same pair.
            electricBolt.AddComponent(new CooldownComponent() { useRateInSeconds = 2 });
            electricBolt.AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "electricbolt"},
                }
            });
            electricBolt.AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy });
            electricBolt.AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.25, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } });
            // At 1000, the projectile velocity is far above the 48 of fire idol and the 10 of
            // frost star and thunderbolt.
            electricBolt.AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "electricbolt",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 1000,
                }
            });
            return electricBolt;
        }

        /// <summary>
        /// A cold skill with the same amounts as GetElectricBolt: a 1.3 hit and 0.33 every second
        /// for 5 seconds. Its cooldown is 5 seconds instead of 2.
        /// </summary>
        public static Item GetFrostStar()
        {
            // Built as a single expression. Each AddComponent call is made on what the one before
            // it returns, and the last result is returned as the Item. Component order matches
            // GetElectricBolt, with cost after targeting and appearance last.
            return new Item("froststar", ItemCategory.Skill)
            {
                identifier = "froststar"
            }.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Cold, visualStatChangingType = VisualStatChangingType.Cold } })
            .AddComponent(new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "frost_star_freeze", type = OverTimeEffectType.Buff, endless = false, repeateRateInSeconds = 1, durationInSeconds = 5, useChance = 1, activeComponent = new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, fightStatChange = new FightStatChange { amount = 0.33, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Cold, visualStatChangingType = VisualStatChangingType.Cold } } })
            .AddComponent(new UseComponent() { useTimeInSeconds = 2 })
            .AddComponent(new CooldownComponent() { useRateInSeconds = 5 })
            .AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "froststar"},
                }
            })
            .AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy })
            .AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.25, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } })
            .AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "froststar",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 10,
                }
            })
;
        }

        /// <summary>
        /// Shares every number with GetElectricBolt: Electric damage, a 1.3 hit, 0.33 per second
        /// for 5 seconds, 2-second use and cooldown, and a -0.25 cost. Only the ids, sprite and
        /// projectile velocity differ, with 10 here against 1000.
        /// </summary>
        public static Item GetThunderBolt()
        {
            // The shock identificator "thunder_bolt_shock" differs from "electric_bolt_shock". The
            // two skills' over-time effects carry separate keys even though their numbers match.
            return new Item("thunderbolt", ItemCategory.Skill)
            {
                identifier = "thunderbolt"
            }.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Electric, visualStatChangingType = VisualStatChangingType.Electric } })
            .AddComponent(new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "thunder_bolt_shock", type = OverTimeEffectType.Buff, endless = false, repeateRateInSeconds = 1, durationInSeconds = 5, useChance = 1, activeComponent = new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, fightStatChange = new FightStatChange { amount = 0.33, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Electric, visualStatChangingType = VisualStatChangingType.Electric } } })
            .AddComponent(new UseComponent() { useTimeInSeconds = 2 })
            .AddComponent(new CooldownComponent() { useRateInSeconds = 2 })
            .AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "thunderbolt"},
                }
            })
            .AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy })
            .AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.25, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } })
            .AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "thunderbolt",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 10,
                }
            })
;
        }

        /// <summary>
        /// The only skill here with a PassiveOvertimeEffectComponent. It has no repeat rate and
        /// holds four stat changes, on Agility, Vitality, Strength and Intelligence. They last 5
        /// seconds with damage type None and the Chaos visual. It costs the most mana of any skill
        /// and has a 12-second cooldown.
        /// </summary>
        public static Item GetCurseOfWeakness()
        {
            // 0.15000000596046448 is the value of 0.15 rounded to single precision. The same value
            // is written for all four stats, and the changes are Percentage type. The cost of
            // -0.80 Percentage is the largest fractional cost in the class, and the appearance
            // aims the projectile at the Head at velocity 48.
            return new Item("curse_of_weakness", ItemCategory.Skill)
            {
                identifier = "curse_of_weakness"
            }.AddComponent(
                new PassiveOvertimeEffectComponent
                { 
                    needsToBeUsed = true, 
                    identificator = "curse_of_weakness_effect", 
                    type = OverTimeEffectType.Buff, 
                    endless = false,
                    durationInSeconds = 5,
                    useChance = 1,
                    fightStatChanges = new System.Collections.Generic.List<FightStatChange>
                    {
                        new FightStatChange{ amount = 0.15000000596046448 , changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Agility, damageType = DamageType.None, visualStatChangingType = VisualStatChangingType.Chaos },
                        new FightStatChange{ amount = 0.15000000596046448, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Vitality, damageType = DamageType.None, visualStatChangingType = VisualStatChangingType.Chaos },
                        new FightStatChange{ amount = 0.15000000596046448, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Strength, damageType = DamageType.None, visualStatChangingType = VisualStatChangingType.Chaos },
                        new FightStatChange{ amount = 0.15000000596046448, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Intelligence, damageType = DamageType.None, visualStatChangingType = VisualStatChangingType.Chaos },
                    } 
                })
            .AddComponent(new UseComponent() { useTimeInSeconds = 2 })
            .AddComponent(new CooldownComponent() { useRateInSeconds = 12 })
            .AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "curse_of_weakness"},
                }
            })
            .AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy })
            .AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.80, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } })
            .AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "curse_of_weakness",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 48,
                    targetBodyPartForProjectile = BodyPartName.Head
                }
            })
;
        }

        /// <summary>
        /// Despite the name, the component data match the other attack skills. It has a 1.3
        /// MagicAttack hit plus 0.33 per second for 5 seconds, Chaos damage, aimed at one Enemy.
        /// The over-time identificator is the same string as the item name, "divine_support".
        /// </summary>
        public static Item GetDivineSupport()
        {
            // Projectile velocity is 8 and the target body part is Root. This pair appears only
            // here and in GetMysticAlly.
            return new Item("divine_support", ItemCategory.Skill)
            {
                identifier = "divine_support"
            }.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Chaos, visualStatChangingType = VisualStatChangingType.Chaos } })
            .AddComponent(new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "divine_support", type = OverTimeEffectType.Buff, endless = false, repeateRateInSeconds = 1, durationInSeconds = 5, useChance = 1, activeComponent = new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, fightStatChange = new FightStatChange { amount = 0.33, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Chaos, visualStatChangingType = VisualStatChangingType.Chaos } } })
            .AddComponent(new UseComponent() { useTimeInSeconds = 2 })
            .AddComponent(new CooldownComponent() { useRateInSeconds = 2 })
            .AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "divine_support"},
                }
            })
            .AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy })
            .AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.25, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } })
            .AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "divine_support",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 8,
                    targetBodyPartForProjectile = BodyPartName.Root
                }
            })
;
        }

        /// <summary>
        /// The same as GetDivineSupport in every value except the strings: name, identifier,
        /// over-time identificator, sprite id and appearance id are all "mystic_ally".
        /// </summary>
        public static Item GetMysticAlly()
        {
            // Like GetDivineSupport, it sets no LevelRangeComponent. Its cooldown of 2 seconds
            // equals its use time.
            return new Item("mystic_ally", ItemCategory.Skill)
            {
                identifier = "mystic_ally"
            }.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Chaos, visualStatChangingType = VisualStatChangingType.Chaos } })
            .AddComponent(new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "mystic_ally", type = OverTimeEffectType.Buff, endless = false, repeateRateInSeconds = 1, durationInSeconds = 5, useChance = 1, activeComponent = new ActiveFightComponent { actionType = ComponentFightActionType.BasicPercentageAttack, fightStatChange = new FightStatChange { amount = 0.33, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Chaos, visualStatChangingType = VisualStatChangingType.Chaos } } })
            .AddComponent(new UseComponent() { useTimeInSeconds = 2 })
            .AddComponent(new CooldownComponent() { useRateInSeconds = 2 })
            .AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "mystic_ally"},
                }
            })
            .AddComponent(new TargetableComponent() { targetAmount = 1, targetType = TargetType.Enemy })
            .AddComponent(new ItemUseCostComponent { actionType = ComponentFightActionType.ItemUseCostStatChange, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = -0.25, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Mana } })
            .AddComponent(new SkillAppearanceComponent()
            {
                appearanceId = "mystic_ally",
                data = new SkillAppearanceData()
                {
                    projectileVelocity = 8,
                    targetBodyPartForProjectile = BodyPartName.Root
                }
            })
;
        }
        
        /// <summary>
        /// A heal-over-time item named "heal_spell". It sets no identifier and adds no use, sprite,
        /// targeting or appearance components. Worked example: 5 Health points every 4 seconds over
        /// 20 seconds gives 20 / 4 = 5 intervals, or 25 Health if each interval applies once.
        /// </summary>
        public static Item ActiveOvertimeEffectSpell()
        {
            var healSpell = new Item("heal_spell", ItemCategory.Skill);

            // The nested ActiveFightComponent uses the Heal action type with a Point change on
            // Health and the Heal visual type. It sets no damage type.
            healSpell.AddComponent(new ActiveOverTimeEffectComponent
                {
                    needsToBeUsed = true, 
                    identificator = "timed_heal_effect_id", 
                    type = OverTimeEffectType.Buff, 
                    endless = false,
                    repeateRateInSeconds = 4, 
                    durationInSeconds = 20,
                    useChance = 1,
                    activeComponent = new ActiveFightComponent
                    {
                        actionType = ComponentFightActionType.Heal,
                        fightStatChange = new FightStatChange
                        {
                            affectedStat = StatCategory.Health, 
                            amount = 5,
                            changeType = ChangeStatType.Point,
                            visualStatChangingType = VisualStatChangingType.Heal
                        }
                    }
                });

            // The cost is a flat 5 Mana points. The cooldown of 20.1 seconds is 0.1 longer than
            // the 20-second effect duration. The second AddComponent is chained on the result of
            // the first, and that chain's result isn't stored.
            healSpell.AddComponent(new ItemUseCostComponent 
                { 
                    actionType = ComponentFightActionType.ItemUseCostStatChange, 
                    needsToBeUsed = true,
                    fightStatChange = new FightStatChange { amount = -5, changeType = ChangeStatType.Point, affectedStat = StatCategory.Mana }
                })
                .AddComponent(new CooldownComponent
                {
                    useRateInSeconds = 20.1
                });
            return healSpell;
        }

        /// <summary>
        /// A potion category item that heals a flat 5 Health points with a 3-second cooldown. Its
        /// CountableComponent has a count of 10. It has no use time or mana cost.
        /// </summary>
        public static Item GetSmallHealingPotion()
        {
            var potion = new Item("small_healing_potion", ItemCategory.Potion)
            {
                identifier = "small_healing_potion"
            };
            // The Heal action on a Point change gives the same per-use amount as each tick of the
            // heal spell in ActiveOvertimeEffectSpell.
            potion.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.Heal, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 5, changeType = ChangeStatType.Point, affectedStat = StatCategory.Health, visualStatChangingType = VisualStatChangingType.Heal } });
            potion.AddComponent(new CooldownComponent { useRateInSeconds = 3 });
            potion.AddComponent(new CountableComponent { count = 10 });
            potion.AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "potion_health"},
                }
            });
            return potion;
        }

        /// <summary>
        /// A larger potion with a 5-second cooldown and a count of 5. The amount 50 is a Percentage
        /// change, written as a whole number, not as a fraction the way the skills write their
        /// percentages.
        /// </summary>
        public static Item GetHealingPotion()
        {
            var potion = new Item("healing_potion", ItemCategory.Potion)
            {
                identifier = "healing_potion"
            };
            potion.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.Heal, needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 50, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Health, visualStatChangingType = VisualStatChangingType.Heal } });
            potion.AddComponent(new CooldownComponent { useRateInSeconds = 5 });
            potion.AddComponent(new CountableComponent { count = 5 });
            potion.AddComponent(new SpritesComponent()
            {
                sprites = new System.Collections.Generic.List<SpriteUsage>
                {
                    new SpriteUsage() { spriteUsageType = SpriteUsageType.Fight, spriteId = "potion_great_health"},
                }
            });
            return potion;
        }

        /// <summary>
        /// A one-handed Sword with a passive bonus of 15 points of PhysicalAttack and no active
        /// component. Its passive change sets no damage type, unlike GetSword.
        /// </summary>
        public static Item GetAnotherSword()
        {
            var sword = new Item("test_sword2", ItemCategory.Weapon);
            // needsToBeUsed is true on this passive bonus, while GetOneHandWeapon and the armors
            // set it to false.
            sword.AddComponent(new PassiveFightComponent { needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 15, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalAttack, visualStatChangingType = VisualStatChangingType.Physical } });
            sword.AddComponent(new AppearanceComponent { appearanceIdentificator = "club_4_christmas", genderAffectsToMesh = false, raceAffectsToMesh = false, bodyPart = BodyPartName.RightHand, animatorId = "OneHand" });
            sword.AddComponent(new WeaponTypeComponent(WeaponType.Sword, WieldingType.OneHand, WeaponDamageType.None));
            return sword;
        }

        /// <summary>
        /// A one-handed Sword whose animator id is "OneHandCombo", not "OneHand". It has a passive
        /// bonus of 10 PhysicalAttack points and a basic attack action.
        /// </summary>
        public static Item GetSword()
        {
            var sword = new Item("test_sword", ItemCategory.Weapon);
            sword.AddComponent(new AppearanceComponent { appearanceIdentificator = "flameberg_9_undine", genderAffectsToMesh = false, raceAffectsToMesh = false, bodyPart = BodyPartName.RightHand, animatorId = "OneHandCombo"});
            sword.AddComponent(new PassiveFightComponent { needsToBeUsed = true, fightStatChange = new FightStatChange { amount = 10, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical, visualStatChangingType = VisualStatChangingType.Physical } });
            // The active component sets only the action, stat, damage and visual types. Amount,
            // change type and useChance keep their defaults, whereas GetOneHandWeapon sets them
            // explicitly.
            sword.AddComponent(new ActiveFightComponent {needsToBeUsed = true, actionType = ComponentFightActionType.BasicAttack, fightStatChange= new FightStatChange {affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical, visualStatChangingType = VisualStatChangingType.Physical}});
            sword.AddComponent(new WeaponTypeComponent(WeaponType.Sword, WieldingType.OneHand, WeaponDamageType.None));
            return sword;
        }

        /// <summary>
        /// An armor with a passive bonus of 12 points of PhysicalDefense, four times that of
        /// GetArmor.
        /// </summary>
        public static Item GetAnotherArmor()
        {
            var armor = new Item("test_armor2", ItemCategory.Armor);
            armor.AddComponent(new PassiveFightComponent { needsToBeUsed = false, fightStatChange = new FightStatChange { amount = 12, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalDefense, visualStatChangingType = VisualStatChangingType.Physical } });
            // Gender changes both mesh and material, while race changes only the material. The
            // body part is RightHand, the same as on the weapons.
            armor.AddComponent(new AppearanceComponent { appearanceIdentificator = "armor_light_3_undine_bone", genderAffectsToMesh = true, raceAffectsToMesh = false, genderAffectsToMaterial = true, raceAffectsToMaterial = true, bodyPart = BodyPartName.RightHand });
            return armor;
        }

        /// <summary>
        /// The same layout as GetAnotherArmor, with a passive bonus of 3 PhysicalDefense points and
        /// a different appearance id.
        /// </summary>
        public static Item GetArmor()
        {
            var armor = new Item("test_armor", ItemCategory.Armor);
            armor.AddComponent(new PassiveFightComponent { needsToBeUsed = false, fightStatChange = new FightStatChange { amount = 3, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalDefense, visualStatChangingType = VisualStatChangingType.Physical } });
            armor.AddComponent(new AppearanceComponent { appearanceIdentificator = "armor_heavy_0_ny", genderAffectsToMesh = true, raceAffectsToMesh = false, genderAffectsToMaterial = true, raceAffectsToMaterial = true, bodyPart = BodyPartName.RightHand });
            return armor;
        }

        /// <summary>
        /// A one-hit combo on animator layer 0. Worked example: the window runs from 0.19 to 1.09
        /// seconds, so it is 1.09 - 0.19 = 0.90 seconds long.
        /// </summary>
        public static FightCombo GetBearCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 0,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 0.19, hitEndInSeconds  = 1.09, animationIdentifier = "hornbear_attack"}
                }
            };
        }

        /// <summary>
        /// A one-hit combo on layer 1. The window from 1.05 to 2.04 seconds is 0.99 seconds long.
        /// </summary>
        public static FightCombo GetOlenCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 1,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1.05, hitEndInSeconds  = 2.04, animationIdentifier = "firewrath_attack"}
                }
            };
        }

        /// <summary>
        /// A window from 1.05 to 3.02 seconds, 1.97 seconds long, the longest of the mob combos.
        /// </summary>
        public static FightCombo GetMobRazorCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 1,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1.05, hitEndInSeconds  = 3.02, animationIdentifier = "razor_attack"}
                }
            };
        }

        /// <summary>
        /// Starts at 1 second and ends at 1.29, a window of 0.29 seconds on layer 1.
        /// </summary>
        public static FightCombo GetMobRatCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 1,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1, hitEndInSeconds  = 1.29, animationIdentifier = "Hit_1_hand_h"}
                }
            };
        }

        /// <summary>
        /// From 1.04 to 2.07 seconds, a 1.03-second window on layer 1.
        /// </summary>
        public static FightCombo GetMobRahnamCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 1,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1.04, hitEndInSeconds  = 2.07, animationIdentifier = "quaram_attack"}
                }
            };
        }

        /// <summary>
        /// From 1.05 to 2.08 seconds, also a 1.03-second window on layer 1.
        /// </summary>
        public static FightCombo GetMobWitchCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 1,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1.05, hitEndInSeconds  = 2.08, animationIdentifier = "banshee_attack"}
                }
            };
        }

        /// <summary>
        /// From 1 to 1.24 seconds, the shortest non-zero mob window at 0.24 seconds.
        /// </summary>
        public static FightCombo GetMobVendigoCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 1,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1, hitEndInSeconds  = 1.24, animationIdentifier = "Hit_up"}
                }
            };
        }

        /// <summary>
        /// A single hit on layer 0 from 1 to 1.29 seconds. Its animation id "F_Cmb2_H1" is also the
        /// first hit of the female two-hand table in GetTestCombo.
        /// </summary>
        public static FightCombo GetMobMercCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 0,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 1, hitEndInSeconds = 1.29, animationIdentifier = "F_Cmb2_H1"}
                }
            };
        }

        /// <summary>
        /// Start and end are both 0.5 seconds, so this combo's one hit has a window of zero length.
        /// </summary>
        public static FightCombo GetMobDefaultCombo()
        {
            return new FightCombo()
            {
                animatorLayerIndex = 0,
                hits = new System.Collections.Generic.List<FightComboHit>()
                {
                    new FightComboHit(){hitTimingInSeconds = 0.5, hitEndInSeconds = 0.5, animationIdentifier = "Attack1"}
                }
            };
        }
        /// <summary>
        /// Picks one of four five-hit tables. Gender is checked first, and any value other than
        /// Male falls to the female tables. Within each gender, TwoHand selects animator layer 1,
        /// and every other WieldingType selects layer 0. For example, (OneHand, Male) returns the
        /// male layer-0 table.
        /// </summary>
        public static FightCombo GetTestCombo(WieldingType type, Common.Player.Gender gender)
        {
            if (gender == Common.Player.Gender.Male)
            {
                // Neither male table sets hitEndInSeconds, so it keeps its default. Both reuse the
                // "M_2H_Cmb_Hit" ids and the timings 0.02 to 0.04. They differ only in layer index
                // and hit types: Medium in the two-hand table, Low and Medium in the other.
                if (type == WieldingType.TwoHand)
                    return new FightCombo()
                    {
                        animatorLayerIndex = 1,
                        hits = new System.Collections.Generic.List<FightComboHit>()
                        {
                            new FightComboHit(){hitTimingInSeconds = 0.02, animationIdentifier = "M_2H_Cmb_Hit1", type = FightComboHitType.RightMedium},
                            new FightComboHit(){hitTimingInSeconds = 0.022, animationIdentifier = "M_2H_Cmb_Hit2", type = FightComboHitType.LeftMedium},
                            new FightComboHit(){hitTimingInSeconds = 0.023, animationIdentifier = "M_2H_Cmb_Hit3", type = FightComboHitType.RightMedium},
                            new FightComboHit(){hitTimingInSeconds = 0.027, animationIdentifier = "M_2H_Cmb_Hit4", type = FightComboHitType.Direct},
                            new FightComboHit(){hitTimingInSeconds = 0.04, animationIdentifier = "M_2H_Cmb_Hit5", type = FightComboHitType.LeftMedium},
                        }
                    };
                else
                    return new FightCombo()
                {
                    animatorLayerIndex = 0,
                    hits = new System.Collections.Generic.List<FightComboHit>()
                    {
                        new FightComboHit(){hitTimingInSeconds = 0.02, animationIdentifier = "M_2H_Cmb_Hit1", type = FightComboHitType.RightLow},
                        new FightComboHit(){hitTimingInSeconds = 0.022, animationIdentifier = "M_2H_Cmb_Hit2", type = FightComboHitType.LeftLow},
                        new FightComboHit(){hitTimingInSeconds = 0.023, animationIdentifier = "M_2H_Cmb_Hit3", type = FightComboHitType.Direct},
                        new FightComboHit(){hitTimingInSeconds = 0.027, animationIdentifier = "M_2H_Cmb_Hit4", type = FightComboHitType.LeftMedium},
                        new FightComboHit(){hitTimingInSeconds = 0.04, animationIdentifier = "M_2H_Cmb_Hit5", type = FightComboHitType.RightMedium},
                    }
                };
            }
            else
            {
                // In both female tables the first four hits end at their own start time, giving
                // zero-length windows. In the two-hand table hit five runs from 0.57 to 0.99,
                // which is 0.42 seconds, and starts earlier than hit four at 0.72. In the other
                // table hit five runs from 0.45 to 0.96, which is 0.51 seconds.
                if (type == WieldingType.TwoHand)
                    return new FightCombo()
                    {
                        animatorLayerIndex = 1,
                        hits = new System.Collections.Generic.List<FightComboHit>()
                        {
                            new FightComboHit(){hitTimingInSeconds = 0.42, hitEndInSeconds = 0.42, animationIdentifier = "F_Cmb2_H1", type = FightComboHitType.RightMedium},
                            new FightComboHit(){hitTimingInSeconds = 0.45, hitEndInSeconds = 0.45, animationIdentifier = "F_Cmb2_H2", type = FightComboHitType.LeftMedium},
                            new FightComboHit(){hitTimingInSeconds = 0.57, hitEndInSeconds = 0.57, animationIdentifier = "F_Cmb2_H3", type = FightComboHitType.RightMedium},
                            new FightComboHit(){hitTimingInSeconds = 0.72, hitEndInSeconds = 0.72, animationIdentifier = "F_Cmb2_H4", type = FightComboHitType.Direct},
                            new FightComboHit(){hitTimingInSeconds = 0.57, hitEndInSeconds = 0.99, animationIdentifier = "F_Cmb2_H5", type = FightComboHitType.LeftMedium},
                        }
                    };
                else
                    return new FightCombo()
                {
                    animatorLayerIndex = 0,
                    hits = new System.Collections.Generic.List<FightComboHit>()
                    {
                        new FightComboHit(){hitTimingInSeconds = 0.48, hitEndInSeconds = 0.48, animationIdentifier = "F_Combo_Hit_1", type = FightComboHitType.RightLow},
                        new FightComboHit(){hitTimingInSeconds = 0.42, hitEndInSeconds = 0.42, animationIdentifier = "F_Combo_Hit_2", type = FightComboHitType.LeftLow},
                        new FightComboHit(){hitTimingInSeconds = 0.72, hitEndInSeconds = 0.72, animationIdentifier = "F_Combo_Hit_3", type = FightComboHitType.Direct},
                        new FightComboHit(){hitTimingInSeconds = 0.42, hitEndInSeconds = 0.42, animationIdentifier = "F_Combo_Hit_4", type = FightComboHitType.LeftMedium},
                        new FightComboHit(){hitTimingInSeconds = 0.45, hitEndInSeconds = 0.96, animationIdentifier = "F_Combo_Hit_5", type = FightComboHitType.RightMedium},
                    }
                };
            }
        }

    }
}
