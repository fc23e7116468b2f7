/*
 * Reply to a shop transaction; the response code starts as Fail, so an answer counts as a failure
 * until other code sets a different code.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Protocol;

namespace GarriNix.Common.Shop
{
    public class ShopTransactionAnswer
    {
        [Preserve]
        public ShopTransactionAnswer()
        {
            response = ServerResponceCode.Fail;
        }

        public ServerResponceCode response;
        public ValidationResult validationResult;
        public string message;
    }
}
