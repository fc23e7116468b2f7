/*
 * Mob AI controller whose start and stop only write an important log entry naming the target,
 * passing its constructor arguments unchanged to the base class.
 */
using GarriNix.FightSystem.Fightables;
using GarriNix.General;

namespace GarriNix.FightSystem.AI
{
    public class AIMobDefaultController : AIControllerBase
    {
        public AIMobDefaultController(ILogger logger, IFightable target, Core.FightCore context) : base(logger, target, context)
        {
        }

        public override void StartAI()
        {
            // The target is formatted through string interpolation, so the logged text depends on
            // how that fightable converts itself to a string.
            _logger.LogImportant($"starting ai for {_target}");
        }

        public override void StopAI()
        {
            _logger.LogImportant($"stopping ai for {_target}");
        }
    }
}
