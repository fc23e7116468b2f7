using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Tournament
{
    /// <summary>
    /// Registered enum. SingleTime goals pay out once within their scope; Repeatable goals pay out
    /// every time they are completed.
    /// </summary>
    [RegisteredEnum]
    public enum FrequencyType
    {
        /// <summary>
        /// Every goal should be completed only once in logic scope.
        /// E.g. completing ranged daily, completing ranged weekly, global reward for places in tournament.
        /// </summary>
        SingleTime,

        /// <summary>
        /// One goal (particular reward) can be completed multiple times, and be rewarded each time.
        /// E.g. completing baseline daily goal (get power orb), global reward for killing mob regardless tournament.
        /// </summary>
        Repeatable
    }
}
