/*
 * Changes one item, named by identifier, by a signed count difference and records its use date.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Actions.Result
{
public class ItemChange
{
    public string itemIdentificator;
    public int difference;

    public DateTime useDate;


    [Preserve]
    public ItemChange()
    {
    }
}
}
