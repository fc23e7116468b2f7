namespace GarriNix.Common.BossesOnMap
{
    public static class BossMapStaticInformation
    {
        /// <summary>
        /// Lobby lifecycle. In GatheringPlayers there is no real lobby yet; if anyone leaves the
        /// timer or does not confirm, everything is reset.
        /// </summary>
        public enum BossMapLobbyCondition
        {
            None,
            /// <summary>
            /// Нету лобби как такового - недостаточно человек. Кто-то вышел из таймера, не нажал Confirm - все обнуляется.
            /// </summary>
            GatheringPlayers,
            StartingFight,
            ProcessingFight
        }
        
        public enum LobbyParticipiantCondition
        {
            None,
            Idle,
            ReadyToFight,
        }
        
        public enum BossMapRequestType
        {
            None,
            AddPlayerToLobby,
            RemovePlayerFromLobby,
            StartLoadingFight,
            TryStartFight,
        }
    }
}
