/*
 * Abstract base for AI controllers that keeps a logger, the fightable passed as target and the
 * fight core, leaving starting and stopping to subclasses.
 */
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;

namespace GarriNix.FightSystem.AI
{
	public abstract class AIControllerBase
	{
		protected ILogger _logger;
		protected IFightable _target;
		protected FightCore _context;
		
		protected AIControllerBase(ILogger logger, IFightable target, FightCore context)
		{
			_logger = logger;
			_target = target;
			_context = context;
		}

		public abstract void StartAI();
		public abstract void StopAI();
	}
}
