using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight.Base
{
    /// <summary>
    /// Name, description and sprites shown for an effect; either component may be missing.
    /// </summary>
    public class EffectContainerInfo
    {
        public string name;
        public DescriptionComponent descriptionComponent;
        public SpritesComponent spritesComponent;

        [Preserve]
        public EffectContainerInfo()
        {
        }

        /// <summary>
        /// The sprite for that usage, or null when there is none.
        /// </summary>
        public string GetSpriteIdentificator(SpriteUsageType usageType)
        {
            return spritesComponent?.sprites?.FirstOrDefault(a => a.spriteUsageType == usageType)?.spriteId;
        }

        /// <summary>
        /// The description text, or null when there is none.
        /// </summary>
        public string GetDescription()
        {
            return descriptionComponent?.description;
        }
    }
}
