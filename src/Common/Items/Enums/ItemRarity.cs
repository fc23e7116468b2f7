namespace GarriNix.Common.Items.Enums
{
    public enum ItemRarity
    {
        Basic, // Нормальный
        Common, // Обычный
        Uncommon, //Необычный
        Rare, //Редкий
        VeryRare // Очень редкий 
    }
}
