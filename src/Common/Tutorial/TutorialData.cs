/*
 * Describes one tutorial: its id, level, steps, type, the player setup, the units to generate and
 * an alert string. Units get identifiers derived from IdOfTutorial, and GetMobById later looks
 * them up by that identifier.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Tutorial
{
    public class TutorialData
    {
        public string IdOfTutorial;
        public int Level;
        public List<TutorialSteps> TutorialSteps;
        public TutorialType Type;
        public TutorialPlayerData TutorialPlayerData;
        public List<UnitGenerationParameters> unitsGenerationParameters;
        public string TutorialAlert;

        [Preserve]
        public TutorialData()
        {
            this.TutorialSteps = new List<TutorialSteps>();
            this.TutorialPlayerData = new TutorialPlayerData();
            unitsGenerationParameters = new List<UnitGenerationParameters>();
            GenerateUniqueIdentifiers();
        }

        /// <summary>
        /// Gives each unit IdOfTutorial followed by its list index, e.g. "intro" yields "intro0",
        /// "intro1"; a null IdOfTutorial yields just "0", "1". The constructor calls this on a
        /// still-empty list, so it must be called again after units are added.
        /// </summary>
        public void GenerateUniqueIdentifiers()
        {
            for (var i = 0; i < unitsGenerationParameters.Count; i++)
                unitsGenerationParameters[i].SetIdentificator(IdOfTutorial + i);
        }

        /// <summary>
        /// Returns the first unit whose identificator equals uniqueId by ordinal comparison, or
        /// null if none matches; a null uniqueId matches only a null identificator.
        /// </summary>
        public UnitGenerationParameters GetMobById(string uniqueId)
        {
            return unitsGenerationParameters.FirstOrDefault(a => string.Equals(a.identificator, uniqueId));
        }
    }
}
