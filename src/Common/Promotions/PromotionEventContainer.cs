/*
 * Wraps a list of PromotionEventData, which the constructor does not create, so Collection is null
 * until assigned.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Promotions
{
    public class PromotionEventContainer
    {
        public List<PromotionEventData> Collection;

        [Preserve]
        public PromotionEventContainer()
        {
        }
    }
}
