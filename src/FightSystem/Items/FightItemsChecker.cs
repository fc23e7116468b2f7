/*
 * Decides whether a fighter may use an equipped item right now. ItemIsUsableByFightable runs its
 * checks in order and returns false at the first one that fails: the fighter is alive, the item is
 * found, a count is left, the stat can pay the use cost, the cooldown has passed, and a potion's
 * restored stat is not already full. The private helpers work out the cost and the stat a potion
 * restores.
 */
using System;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;

namespace GarriNix.FightSystem.Items
{
	public static class FightItemsChecker
	{
		public static bool ItemIsUsableByFightable(IFightable author, string itemId, ILogger logger, FightStatsGenerationProvider statsGenerationProvider)
		{
			// A null or empty id means no item is involved, so the action is allowed before the
			// dead check.
			if (string.IsNullOrEmpty(itemId)) return true;
			if (author.GetCurrentFightStats().IsDeadNow()) return false;
			Item itemToUse = author.GetEquippedItems().Where(a => !string.IsNullOrEmpty(a?.identifier))
							   .FirstOrDefault(a => a.identifier.Equals(itemId));

			if (itemToUse == null) return false;

			Common.Items.Component.CountableComponent countableComponent =
				itemToUse.GetComponent<Common.Items.Component.CountableComponent>();
			if (countableComponent != null)
				if (countableComponent.count < 1)
				{
					logger?.Log($"count failed count {countableComponent.count}");
					return false;
				}

			ItemUseCostComponent useCostComponent =
				itemToUse.GetComponent<ItemUseCostComponent>();

			// With a Point cost of 10, a current value of 9 fails (9 <= 9) and 9.5 passes. If the
			// stat is missing, the lifted comparison with null is false, so the check passes.
			if (useCostComponent != null && author.GetCurrentFightStats()
													.GetStat(useCostComponent.fightStatChange.affectedStat)?.GetValue() <=
				GetUseCostWithBonuses(author, useCostComponent) - 1)
				return false;

			Common.Items.Component.CooldownComponent cooldownComponent =
				itemToUse.GetComponent<Common.Items.Component.CooldownComponent>();
			// Compared in UTC. An item used 10 seconds ago with a 30 second rate is still blocked.
			if (cooldownComponent != null && cooldownComponent.useDate.ToUniversalTime()
															  .AddSeconds(cooldownComponent.useRateInSeconds) >
				DateTime.UtcNow)
				return false;

			if (PotionStatIsMax(author, itemToUse, statsGenerationProvider)) return false;

			return true;
		}

		private static bool PotionStatIsMax(IFightable author, Item usedItem, FightStatsGenerationProvider fightStatGenerationProvider)
		{
			if (usedItem.category != ItemCategory.Potion) return false;

			StatCategory statToRestore = GetPotionRestoreStatCategory(usedItem);
			if (statToRestore == StatCategory.None)
				return false;

			double stat = author.GetCurrentFightStats().GetStat(statToRestore).GetValue();
			StatCategory maxStat = StatsStaticInformation.GetStatMaxCategory(statToRestore);
			double maxStatValue = StatsHelper.GetStatWithEquipment(author, maxStat, DamageType.None, fightStatGenerationProvider).GetValue();

			// A gap of under one point to the equipment-adjusted maximum counts as full, e.g. 99.5
			// of 100.
			return maxStatValue - stat < 1;
		}

		private static StatCategory GetPotionRestoreStatCategory(Item item)
		{
			// The first Heal or ManaRestore component decides the stat. If there is none, the
			// result is None, which PotionStatIsMax treats as usable.
			System.Collections.Generic.IEnumerable<ActiveFightComponent> activeFightComponents = item.GetComponent<Common.Items.Component.Fight.FightComponentGroup>()
														  .GetComponents()
														  .OfType<ActiveFightComponent>();

			ActiveFightComponent restoreComponent =
				activeFightComponents.FirstOrDefault(a => a.actionType == ComponentFightActionType.Heal ||
														  a.actionType == ComponentFightActionType.ManaRestore);

			return restoreComponent?.fightStatChange.affectedStat ?? StatCategory.None;
		}

		private static double GetUseCostWithBonuses(IFightable author, ItemUseCostComponent costComponent)
		{
			switch (costComponent.fightStatChange.changeType)
			{
				case Actions.Result.ChangeStatType.Point:
					return Math.Abs(costComponent.fightStatChange.amount);
				// The cost is a fraction of the stat's current maximum, e.g. amount -0.1 with max
				// 200 gives 20.
				case Actions.Result.ChangeStatType.Percentage:
					double maxStatValue =
						author.GetCurrentFightStats().GetStat(StatsStaticInformation.GetStatMaxCategory(costComponent.fightStatChange.affectedStat
																								   )).GetValue();
					return Math.Abs(costComponent.fightStatChange.amount * maxStatValue);
				default:
					return 0;
			}
		}
	}
}
