/*
 * Shared base for passive stat-changing actions. It holds the change to apply and whom it targets,
 * defaulting to Owner, which subclasses read as the action's own side.
 */
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Actions.Passive
{
	public abstract class ChangeStatBase : FightActionBase
	{
		public FightStatChange statChange;

		public ChangeStatTargetType targetType = ChangeStatTargetType.Owner;

		[Preserve]
		protected ChangeStatBase()
		{

		}

		[Preserve]
		protected ChangeStatBase(FightActionType fightActionType, ActionContext actionContext) : base(fightActionType, actionContext)
		{
			this.fightActionType = fightActionType;
			this.actionContext = actionContext;
		}
	}
}
