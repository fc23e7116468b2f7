using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.Active
{
    /// <summary>
    /// An over-time effect that repeats its active component every repeateRateInSeconds.
    /// </summary>
    [RegisteredComponent]
    public class ActiveOverTimeEffectComponent : OvertimeEffectComponent
    {
        public ActiveFightComponent activeComponent;
        public double repeateRateInSeconds;

        [Preserve]
        public ActiveOverTimeEffectComponent()
        {
        }
    }
}
