/*
 * Tracks a bot wandering on the map. The second constructor stamps the spawn time and puts the
 * bot's battle information on the given tile and start position with a free PvP state; IsAlive
 * holds for lifeTime seconds after that. Each RefreshBotData call keeps or picks a random step and
 * counts traveledDistance outward until the limit, then back toward zero. The position itself
 * isn't moved here; callers read the step through GetVectorToAddX and GetVectorToAddY.
 */
using System;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Attributes;
using GarriNix.Common.GeoLocationMap;
using GarriNix.Extension;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem;


namespace GarriNix.Common.Bot
{
    public class BotMapData
    {
        public PlayerBattleInformation botBattleInformation;
        public DateTime spawnTime;
        public GeoPos startGeoPos;
        public int lifeTime;
        public double traveledDistance;

        private Vector2Extension _vectorToAdd;
        private bool goingToStartPoint;

        [Preserve]
        [JsonConstructor]
        public BotMapData()
        {
            
        }

        public BotMapData(PlayerBattleInformation botBattleInformation, string tileId, GeoPos startPos, int lifeTime)
        {
            spawnTime = DateTime.UtcNow;
            this.botBattleInformation = botBattleInformation;
            this.botBattleInformation.tileOfPlayer = tileId;
            startGeoPos = startPos;
            this.botBattleInformation.geoPos = startPos;
            this.lifeTime = lifeTime;
            this.botBattleInformation.pvpState = PvpState.Free;
        }

        /// <summary>
        /// spawnTime is converted to UTC first so a value of local kind still gives the right age.
        /// </summary>
        public bool IsAlive => DateTime.UtcNow.Subtract(spawnTime.ToUniversalTime()).TotalSeconds < lifeTime;

        public float GetVectorToAddX()
        {
            return _vectorToAdd.X;
        }

        public float GetVectorToAddY()
        {
            return _vectorToAdd.Y;
        }

        public void RefreshBotData(BotMapConfig botMapConfig)
        {
            if (!IsAlive) return;
            if (!goingToStartPoint)
            {
                // With a limit of 1.0 and step length 0.4, traveled goes 0.4, 0.8, 1.2; the next
                // call sees 1.2 >= 1.0, reverses the step and counts down 0.8, 0.4, about 0.
                if (traveledDistance >= botMapConfig.maxDistanceFromStartPoint)
                {
                    goingToStartPoint = true;
                    _vectorToAdd.X = -_vectorToAdd.X;
                    _vectorToAdd.Y = -_vectorToAdd.Y;
                }
            }
            else
            {
                // A threshold instead of zero, because repeated float additions and subtractions
                // rarely land exactly on 0.
                if (traveledDistance < 0.001f)
                {
                    goingToStartPoint = false;
                    _vectorToAdd = new Vector2Extension(0f, 0f);
                }
            }

            // A null or zero-length step is replaced here; a newly drawn step can itself be zero,
            // which adds nothing and is replaced on the next call.
            if (_vectorToAdd == null || _vectorToAdd.Length() < 0.001f)
                _vectorToAdd = GenerateRandomVectorToAdd(botMapConfig.distanceToGoInOneUpdate);
            if (goingToStartPoint)
                traveledDistance -= _vectorToAdd.Length();
            else
                traveledDistance += _vectorToAdd.Length();
        }

        private Vector2Extension GenerateRandomVectorToAdd(double distance)
        {
            var vectorToAdd = new Vector2Extension(0f, 0f);
            var rand = new Random();
            // Each axis gets a value with one-in-two odds; for distance 0.5 it is an integer in
            // [-50, 50) divided by 100, so between -0.5 and 0.49.
            if (rand.Next(100) % 2 == 0)
                vectorToAdd.X = rand.Next((int) (-100 * distance), (int) (100 * distance)) / 100f;
            if (rand.Next(100) % 2 == 0)
                vectorToAdd.Y = rand.Next((int) (-100 * distance), (int) (100 * distance)) / 100f;
            return vectorToAdd;
        }
    }
}
