/*
 * Answer to an admin request: it echoes the request type and adds a success flag plus the player
 * and hero name lists it can return. Both lists start empty, not null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Admin
{
    public class AdminResponse
    {
        public AdminRequestType typeOfAdminRequest;
        public bool success;

        //What we should get as response
        public List<LitePlayer> playerList;
        public List<string> heroesNameList;


        [Preserve]
        public AdminResponse()
        {
            playerList = new List<LitePlayer>();
            heroesNameList = new List<string>();
        }
    }
}
