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

        /// <summary>
        /// The same chest: same tile, place, type and id on the tile; mimic lives and disposed
        /// are its state and are not compared.
        /// </summary>
        public bool FullEqual(ChestInfoSave other)
        {
            return other != null && tileId == other.tileId && posX == other.posX && posY == other.posY
                   && type == other.type && uniqueIdForTile == other.uniqueIdForTile;
        }
    }
}
