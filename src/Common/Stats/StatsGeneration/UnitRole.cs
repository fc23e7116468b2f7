using GarriNix.Attributes;

namespace GarriNix.Common.Stats.StatsGeneration
{
    /// <summary>
    /// Роли показывают в целом генератору might, с какой стороны развивать существо.
    /// Допустим стоит генератор приоритет - Strength-Intellect. Это значит, что
    /// стоит в приоритете сила, после которого развивается интелект. То есть если
    /// сила маленькая будет, то сначала мы ее будем развивать, потом только интеллект будет
    /// Мобы будут развиваться по этой схеме.
    /// </summary>
    [RegisteredEnum]
    public enum UnitRole
    {
        /// <summary>
        /// Tells the generator which base stat to develop first. Mobs raise their main stat first
        /// and develop the others after it.
        /// </summary>
        None,

        /// <summary>
        /// Strength - является главной статой для составляющего.
        /// </summary>
        StrengthBased,

        /// <summary>
        /// Agility - является главной статой для составляющего.
        /// </summary>
        AgilityBased,

        /// <summary>
        /// Intelligence - является главной статой для составляющего.
        /// </summary>
        IntelligenceBased,

        /// <summary>
        /// Vitality - является главной статой для составляющего.
        /// </summary>
        VitalityBased
    }
}
