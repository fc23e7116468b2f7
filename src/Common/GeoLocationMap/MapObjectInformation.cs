/*
 * Map request and response types. A MapObjectRequest carries a GeoPos and request type; a
 * MapObjectResponse carries the request type and per-tile MapSubObjectResponse entries, each
 * bundling the portal, mines, faction data, chests, boss entries and map creatures for that tile.
 * GeoPos adds coordinate helpers for swapping, a longitude-first array and planar distances.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Chests;
using GarriNix.Common.Factions;
using GarriNix.Common.Hash;
using GarriNix.Common.Mines;
using GarriNix.Common.Portals;
using GarriNix.Common.Mobs;
using GarriNix.Attributes;
using GarriNix.Common.BossesOnMap;

namespace GarriNix.Common.GeoLocationMap
{
    /// <summary>
    /// One map creature: its identifier, tile and look.
    /// </summary>
    public class MapCreature
    {
        public string identifier;
        public string tileId;
        public MobLookType mobLook;
        
        [Preserve]
        public MapCreature()
        {
            
        }
    }

    public class MapObjectRequest
    {
        public GeoPos playerPosition;
        public GeoRequestType requestType;
        
        [Preserve]
        public MapObjectRequest()
        {
        }
        
        public MapObjectRequest(GeoPos playerPosition, GeoRequestType requestType)
        {
            this.playerPosition = playerPosition;
            this.requestType = requestType;
        }
    }

    public class MapSubObjectResponse
    {
        public string tileId;
        public Portal playersPortalInformation;
        public List<MineData> mineList;
        public List<PlayerFactionInfoData> playersAffected;
        public Dictionary<FactionOfHero, double> winsByFaction;
        public List<ChestInfoSave> chestsOfPlayer;
        public BossSavedData bossOfPlayer;
        public BossSavedData bossOfAllPlayers;
        public List<MapCreature> mapCreatures;
        
        [Preserve]
        public MapSubObjectResponse()
        {
        }
    }
    
    public class GeoPos
    {
        public double latitude;
        public double longitude;

        [Preserve]
        public GeoPos()
        {
            latitude = 0;
            longitude = 0;
        }


        public GeoPos(double lat, double lon)
        {
            latitude = lat;
            longitude = lon;
        }

        public GeoPos(double? lat, double? lon)
        {

            // If either value is null, neither is assigned, so both coordinates stay 0.
            if (lat == null || lon == null) return;
            latitude = lat.Value;
            longitude = lon.Value;
        }

        public override string ToString()
        {
            // For example, (1.5, 2) gives "Lat: 1.5_Long: 2"; number formatting follows the
            // current culture.
            return "Lat: " + latitude + "_Long: " + longitude;
        }

        public GeoPos Invert()
        {
            // Returns a new GeoPos with the two values swapped; the original is left unchanged.
            return new GeoPos(longitude, latitude);
        }

        public double[] ToJsonGeoLocation()
        {
            // Longitude comes first, the order that GeoJSON positions use.
            return new[] {longitude, latitude};
        }

        public static double DistanceBetween(GeoPos a, GeoPos b)
        {
            // Euclidean distance over raw degrees, treating latitude and longitude as flat axes;
            // for example, (0,0) to (3,4) gives 5.
            return Math.Sqrt(Math.Pow(b.latitude - a.latitude, 2) + Math.Pow(b.longitude - a.longitude, 2));
        }

        public static double DistanceBetweenFast(GeoPos a, GeoPos b)
        {
            // Squared distance with no root, so (0,0) to (3,4) gives 25; comparing two results
            // orders points the same way as DistanceBetween does, but the value isn't a distance.
            return Math.Pow(b.latitude - a.latitude, 2) + Math.Pow(b.longitude - a.longitude, 2);
        }
    }

    public class MapObjectResponse
    {
        public List<MapSubObjectResponse> subObjects;
        public GeoRequestType requestType;
        
        [Preserve]
        public MapObjectResponse()
        {
        }

        public MapObjectResponse(List<MapSubObjectResponse> subObjects, GeoRequestType requestType)
        {
            this.subObjects = subObjects;
            this.requestType = requestType;
        }
    }
}
