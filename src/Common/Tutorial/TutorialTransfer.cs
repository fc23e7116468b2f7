/*
 * Carries a list of TutorialData entries in predefinedData, which the constructor starts as an
 * empty list rather than null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Tutorial
{
    public class TutorialTransfer
    {
        public List<TutorialData> predefinedData;
        [Preserve]
        public TutorialTransfer()
        {
            predefinedData = new List<TutorialData>();
        }
    }
}
