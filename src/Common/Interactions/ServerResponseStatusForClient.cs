namespace GarriNix.Common.Interactions
{
    public enum ServerResponseStatusForClient
    {
        /// <summary>
        /// Пропускаем
        /// </summary>
        Allow,
        
        /// <summary>
        /// Баним
        /// </summary>
        BannedAccount,
        
        /// <summary>
        /// Работают лишь админы
        /// </summary>
        ForbidCauseAdminsOnly,
    }
}
