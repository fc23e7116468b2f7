/*
 * Minimum levels at which features open: faction wars, PvP, tunnels, tavern, craft, map bosses and
 * mines, plus deltaForPVPLevelSearch, which isn't a gate.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Level
{
    public class LevelsRestrictions
    {
        public int levelFromWhichFactionWarsStarted;
        public int levelFromWhichPVPBattlesAllowed;
        public int levelFromWhichTunnelsAllowed;
        public int levelFromWhichTavernAllowed;
        public int deltaForPVPLevelSearch;
        public int levelFromWhichCraftAllowed;
        public int levelFromWhichMapBossesAllowed;
        public int levelFromWhichMinesIsAllowed;
        

        [Preserve] public LevelsRestrictions()
        {
        }
    }
}
