/*
 * Applies a stat change to an item's fight components. ApplyRune walks the components of the
 * item's FightComponentGroup and adds to each passive or active fightStatChange amount through
 * GetAmountToAdd. It also raises absorptionAmount on an AbsorptionComponent when one is present.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.Common.Items.Component.Fight.ActiveCustom;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Component.Fight.Passive;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class RuneComponent : ItemComponent
	{
		public ChangeStatType changeType;
		public double amount;

		[Preserve]
		public RuneComponent()
		{
		}

		public void ApplyRune(Item item)
		{
			if (item == null) {
				return;
			}

			// The item must carry a FightComponentGroup, because this result is dereferenced
			// without a check.
			var itemComponents = item.GetComponent<FightComponentGroup>().GetComponents();

			foreach (var component in itemComponents) {
				switch (component) {
					case PassiveFightComponent passiveComponent:
						FightStatChange passiveFightStatChange = passiveComponent.fightStatChange;
						passiveFightStatChange.amount += GetAmountToAdd(passiveFightStatChange);
						break;
					case ActiveFightComponent activeComponent:
						FightStatChange activeFightStatChange = activeComponent.fightStatChange;
						activeFightStatChange.amount += GetAmountToAdd(activeFightStatChange);
						break;
				}
			}

			if (item.GetComponent<AbsorptionComponent>() != null) {
				var amountForAbsorption = amount;

				// In percentage mode the amount acts as a fraction; for example, absorption 40
				// with amount 0.1 adds 4.
				if (changeType == ChangeStatType.Percentage) {
					amountForAbsorption = item.GetComponent<AbsorptionComponent>().absorptionAmount * amount;
				}

				item.GetComponent<AbsorptionComponent>().absorptionAmount += amountForAbsorption;
			}
		}

		private double GetAmountToAdd(FightStatChange fightStatChange)
		{
			double result = amount;

			// A percentage rune scales the stat's own amount, so amount 0.2 on a stat of 50 adds
			// 10. A flat rune applied to a percentage stat is divided by 100, so 5 becomes 0.05.
			if (changeType == ChangeStatType.Percentage) {
				result = fightStatChange.amount * amount;
			} else if (fightStatChange.changeType == ChangeStatType.Percentage) {
				result /= 100.0;
			}

			return result;
		}
	}
}
