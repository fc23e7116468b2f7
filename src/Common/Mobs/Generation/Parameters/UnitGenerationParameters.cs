/*
 * Base for the unit generation parameter types: each subtype defines its own IsIdentical rule, and
 * identificator is a free-form id that SetIdentificator assigns.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation.Parameters
{
    [RegisteredComponent]
    public abstract class UnitGenerationParameters
    {
        public string identificator;

        public abstract bool IsIdentical(UnitGenerationParameters parameters);

        [Preserve]
        protected UnitGenerationParameters() { }

        public void SetIdentificator(string id)
        {
            identificator = id;
        }
    }
}
