/*
 * Wraps one UnitGenerationParameters value, given through its only constructor; MinetoryComponent
 * keeps this component when it copies guards.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
    public class UnitGenerationParametersComponent : ItemComponent
    {
        public UnitGenerationParameters unitGenerationParameters;
        [Preserve]
        public UnitGenerationParametersComponent(UnitGenerationParameters unitGenerationParameters)
        {
            this.unitGenerationParameters = unitGenerationParameters;
        }
    }
}
