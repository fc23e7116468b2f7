/*
 * Lookup contract returning an Item for an id, in database or in full form.
 */
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Items.Validation;

namespace GarriNix.Common.Items
{
    public interface IItemsHandler
    {
        Item GetDbItem(string itemId);

        Item GetFullItem(string itemId);
    }
}
