/*
 * Reward parameter for a chest type: it matches only an incoming TypeOfChest value equal to
 * typeOfChest, since the boxed enum's Equals compares type and value.
 */
using GarriNix.Attributes;
using GarriNix.Common.Chests;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class TypeOfChestParameter : RewardParameterComponent
    {
        [Preserve]
        public TypeOfChestParameter()
        {
        }

        public TypeOfChest typeOfChest;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (typeOfChest is T) && parameter.Equals(typeOfChest);
        }
    }
}
