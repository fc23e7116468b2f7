/*
 * Two flags carried by an ActionResult to describe a combo step.
 */
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Actions.Result
{
public class ComboChange
{
    public bool moveToNextHit;
    public bool incomingHit;

    [Preserve]
    public ComboChange()
    {
    }
}
}
