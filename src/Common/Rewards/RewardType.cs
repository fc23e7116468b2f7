namespace GarriNix.Common.Rewards
{
    /// <summary>
    /// Из каких источников приходят награды.
    /// </summary>
    public enum RewardType
    {
        /// <summary>
        /// Where a reward comes from. The numeric values follow declaration order, so new sources
        /// should be appended at the end.
        /// </summary>
        None,
        MapChest, // законченный сундук
        UniqueMob,
        PveWin, // из обычных мобов на порталах
		PveLost,
		Story,
		Side,
		PvpLost, // Убил поражения
        PvpWin, // Убил победы
        QEvent,
        CommonEvent,
        TunnelNode, // сундук из туннелей
        TunnelTunnel, // сундук из туннелей
        Prize, // сундук из порталов. типа пройдите портал.
        NewLevel,
        ShopChest, // из картошки
		InApp, // из инапов
		MarathonMontly, // из марафонов, одного и другого
		MarathonWeekly,
		Mastering, // из мастеринга, табы на портах. пока что не реализовано.
		MineFarmReward,
		Event,
		Craft,
		Disassembly,
		TournamentBonus,
		TournamentPrize,
	}
}
