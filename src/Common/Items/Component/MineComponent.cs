/*
 * Holds the resources type of a mine.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mines;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class MineComponent : ItemComponent
	{
		public MineResourcesType mineResourcesType;


        [Preserve]
        public MineComponent()
        {
        }

        /// <summary>
        /// Copy constructor that takes the resources type from another component; a null argument
        /// throws.
        /// </summary>
        public MineComponent(MineComponent mc)
		{
			mineResourcesType = mc.mineResourcesType;
		}		
	}
}
