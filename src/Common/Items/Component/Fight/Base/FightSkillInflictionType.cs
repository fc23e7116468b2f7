namespace GarriNix.Common.Items.Component.Fight.Base
{
    /// <summary>
    /// The DOT members spread their effect over several rounds, for example a buff lasting three
    /// turns.
    /// </summary>
    public enum FightSkillInflictionType
    {
        None,
        /// <summary>
        /// Удар
        /// </summary>
        DamageDirect,
        
        /// <summary>
        /// Урон с течением раундов. Порой ты наносишь удар, а он растянут во времени.
        /// </summary>
        DamageDOT,
        
        /// <summary>
        /// Бафф
        /// </summary>
        Buff,
        
        /// <summary>
        /// Дебафф
        /// </summary>
        Debuff,
        
        /// <summary>
        /// Бафф с течением раундов. Укрепление, например, на 3 хода.
        /// </summary>
        BuffDOT,
        
        /// <summary>
        /// Дебафф с течением раундов. Ослабления, например, на 3 хода.
        /// </summary>
        DebuffDOT,
    }
}
