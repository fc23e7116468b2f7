namespace GarriNix.Common.Items.Component.Fight.Base
{
    public enum FightSkillComponentType
    {
        None,
        Normal, // Обычный удар
        Critical // Критический удар
    }
}
