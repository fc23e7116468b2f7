/*
 * Records a tutorial's progress under IdOfTutorial: a completion flag and maxStep. The
 * three-argument constructor copies id, completed and step into those fields in that order.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Tutorial
{
    public class TutorialSavedData
    {
        public String IdOfTutorial;
        public bool TutorialCompleted;
        public int maxStep;

        [Preserve]
        public TutorialSavedData()
        {
        }

        public TutorialSavedData(String id, bool completed, int step)
        {
            this.IdOfTutorial = id;
            this.TutorialCompleted = completed;
            this.maxStep = step;
        }
    }
}
