namespace GarriNix.FightSystem.Combos
{
    public enum FightComboHitType
    {
        None,
        Direct, // Просто удар по центру
        LeftLow, //Смазанный удар по левай ноге
        LeftMedium, // Смазанный удар по левму телу
        RightLow, // Смазанный удар по правой ноге
        RightMedium, // Смазанный удар по правай телу
    }
}
