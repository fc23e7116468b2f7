/*
 * Contract for getting an Item by its identifier string.
 */
using GarriNix.Common.Items;
namespace GarriNix.General
{
    public interface IItemProvider
    {
        Item GetItem(string identificator);
    }
}
