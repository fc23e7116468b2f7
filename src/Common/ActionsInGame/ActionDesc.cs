/*
 * Holds one in-game action's title, image, action name and string parameters; the class has no
 * logic.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.ActionsInGame
{
    public class ActionDesc
    {
        public string Title;
        public string Image;
        public string ActionName;
        public string[] ActionParams;

        [Preserve]
        public ActionDesc()
        {            
        }
    }
}
