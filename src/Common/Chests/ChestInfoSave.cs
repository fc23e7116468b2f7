namespace GarriNix.Common.Chests
{
    /// <summary>
    /// Saved chest on a map tile; disposed marks it as taken without removing it from the list.
    /// </summary>
    public class ChestInfoSave
    {
        public string tileId;
        public double posX;
        public double posY;
        public TypeOfChest type;
        public string uniqueIdForTile;

        /// <summary>
        /// Null unless set; ChangeMimicLives dereferences it.
        /// </summary>
        public MimicData mimicData;

        public bool disposed;

        [GarriNix.Attributes.Preserve]
        public ChestInfoSave() { }
    }
}
