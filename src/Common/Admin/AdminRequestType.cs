/*
 * Kinds of administrative request, from kicking or banning clients to giving items and requesting
 * a delayed restart, with None as default.
 */
namespace GarriNix.Common.Admin
{
    public enum AdminRequestType
    {
        None,
        KickEveryone,
        KickSomeOne,
        FetchAllClientsOnline,
        FetchCustomClientsOnline,
        FetchPlayerHeroes,
        AllowPlaying,
        GiveItem,
        UnBan,
        Ban,
        RefreshItemsAndRewardsInBd,
        RequestDelayedRestart,
    }
}
