/*
 * Contract for looking up a stance hit container by its identifier string.
 */
using GarriNix.Common.Items.Component.Fight;
using GarriNix.General;

namespace GarriNix.FightSystem.Core
{
    public interface IFightStanceHitComponentProvider
    {
        FightStanceHitContainer GetFightStanceHitComponent(string identificator);
    }
}
