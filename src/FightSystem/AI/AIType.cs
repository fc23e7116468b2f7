namespace GarriNix.FightSystem.AI
{
    /// <summary>
    /// AIType and EnemyType are different. ATM EnemyType = AIType
    /// </summary>
    public enum AIType
    {
        None,
        PlayerDefault,
        MobDefault
    }
}
