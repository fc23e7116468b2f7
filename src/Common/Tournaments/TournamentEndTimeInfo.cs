/*
 * TournamentEndTimeInfo pairs a tournament id with its end time; TournamentsListContainer is a
 * ListContainer of CommandsList with only a constructor.
 */
using System;
using GarriNix.Commands;
using GarriNix.Attributes;
using GarriNix.General;

namespace GarriNix.Common.Tournaments
{
    public class TournamentEndTimeInfo
    {
        public string tournamentId;
        public DateTime endTime;

        [Preserve]
        public TournamentEndTimeInfo()
        {
        }
    }

    public class TournamentsListContainer : ListContainer<CommandsList>
    {
        [Preserve]
        public TournamentsListContainer()
        {
        }
    }
}
