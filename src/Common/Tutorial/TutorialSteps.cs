/*
 * One tutorial step: an action, lines of dialog and a marker string; the constructor leaves them
 * all null or default.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Tutorial
{
    public class TutorialSteps
    {
        public TutorialAction Action;
        public string[] Dialog;
        public string Marker;

        [Preserve]
        public TutorialSteps()
        {
        }
    }
}
