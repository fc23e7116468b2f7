/*
 * Tracks a fighter's position in its attack combo and how many hits it has received. The combo is
 * chosen once at construction from the test data provider. The choice depends on the fighter's
 * data type, its look and, for hero looks, its weapon's wielding type and its gender. The
 * current-hit properties read the hit at CurrentHitIndex. ApplyResults advances the combo or
 * counts an incoming hit from the first result carrying a combo change.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Mobs;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.Test;

namespace GarriNix.FightSystem.Combos
{
	public class FightComboHandler
	{
		private readonly FightCombo _currentCombo;
		private readonly int _maxHitIndex;
		public int IncomingHitsCount { get; private set; }
		/// <summary>
		/// 1-based: hit 1 is hits[0], so every current-hit getter subtracts 1.
		/// </summary>
		public int CurrentHitIndex { get; private set; } = 1;

		public int AnimatorLayerId
		{
			get { return _currentCombo.animatorLayerIndex; }
		}

		public string CurrentAnimationIdentifier
		{
			get { return _currentCombo.hits[CurrentHitIndex - 1].animationIdentifier; }
		}

		public double CurrentHitTimeInSeconds
		{
			get { return _currentCombo.hits[CurrentHitIndex - 1].hitTimingInSeconds; }
		}
		
		public double CurrentHitEndtimeInSeconds
		{
			get { return _currentCombo.hits[CurrentHitIndex - 1].hitEndInSeconds; }
		}

		public FightComboHitType CurrentHitType
		{
			get { return _currentCombo.hits[CurrentHitIndex - 1].type; }
		}
		
		public FightComboHandler(IFightable fightable)
		{
			_currentCombo = GetFightableCombo(fightable);
			// Fixed at construction. An empty hits list gives 0, and the current-hit getters would
			// then throw.
			_maxHitIndex = _currentCombo.hits.Count;
		}
		
		public void ApplyResults(List<ResultContainer> results)
		{
			// Only the first result with a comboChange counts, so one call moves at most one hit
			// and adds at most one incoming hit.
			var comboResult = results.FirstOrDefault(a => a.comboChange != null);
			if (comboResult != null && comboResult.comboChange.moveToNextHit)
			{
				SetNextHit();
			}

			if (comboResult != null && comboResult.comboChange.incomingHit)
			{
				AddIncomingHit();
			}
		}

		public static double GetMobStandardHitTimeInSeconds()
		{
			// A fixed 0.5 seconds, the same as FightComboHit's default timings.
			return 0.5;
		}

		private void AddIncomingHit()
		{
			IncomingHitsCount++;
		}

		private void SetNextHit()
		{
			// Wraps to 1 after the last hit: with 3 hits the index runs 1, 2, 3, 1.
			CurrentHitIndex = CurrentHitIndex + 1 <= _maxHitIndex ?
				CurrentHitIndex + 1 : 1;
		}

		private FightCombo GetFightableCombo(IFightable fightable)
		{
			var weapon = fightable.GetEquippedItems().FirstOrDefault(a =>
				a.category == ItemCategory.Weapon);
			var weaponTypeComponent = weapon?.GetComponent<WeaponTypeComponent>();
			// With no weapon, or no WeaponTypeComponent on it, the enum default is used.
			var wieldingType = weaponTypeComponent?.wieldingType ?? default(WieldingType);

			// Mob data is checked before player data. A mob with a hero look gets the hero combo
			// for its weapon and gender.
			var mobFightData = fightable as MobFightData;
			if (mobFightData != null)
			{
				var look = mobFightData.GetLookOfFighter();
				var mobLook = look as MobLookComponent;
				if (mobLook != null)
				{
					switch (mobLook.mobType)
					{
						case MobLookType.Bear:
							return FightTestDataProvider.GetBearCombo();
						case MobLookType.Olen:
							return FightTestDataProvider.GetOlenCombo();
						case MobLookType.Osa:
							return FightTestDataProvider.GetMobRazorCombo();
						case MobLookType.Witch:
							return FightTestDataProvider.GetMobWitchCombo();
						case MobLookType.Rahnam:
							return FightTestDataProvider.GetMobRahnamCombo();
						case MobLookType.Rat:
							return FightTestDataProvider.GetMobRatCombo();
						case MobLookType.Vendigo:
							return FightTestDataProvider.GetMobVendigoCombo();
						case MobLookType.MercBastard:
						case MobLookType.MercBlackLegion:
						case MobLookType.MercDeathGuard:
						case MobLookType.MercKnight:
						case MobLookType.MercUndead:
							return FightTestDataProvider.GetMobMercCombo();
						case MobLookType.Gin:
							return FightTestDataProvider.GetMobDefaultCombo();
						// Gin and any unlisted mob type share the default mob combo.
						default:
							return FightTestDataProvider.GetMobDefaultCombo();
					}
				}

				var heroLook = look as HeroLookComponent;
				if (heroLook != null)
				{
					return FightTestDataProvider.GetTestCombo(wieldingType, heroLook.gender);
				}
			}

			// A mob whose look is neither type falls through to here. Anything that is not player
			// data then gets the default mob combo.
			var playerFightData = fightable as PlayerFightData;
			return playerFightData == null
				? FightTestDataProvider.GetMobDefaultCombo()
				: FightTestDataProvider.GetTestCombo(wieldingType, playerFightData.GetLookOfFighter().heroLookComponent.gender);
		}
	}
}
