/*
 * Names an existing over-time effect by identifier and carries its new last-repeat date.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Actions.Result
{
public class EffectUpdate
{
    public string identificator;
    public DateTime lastRepeatDate;

    [Preserve]
    public EffectUpdate()
    {
    }
}
}
