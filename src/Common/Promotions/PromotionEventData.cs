/*
 * Holds one promotion event's texts, image, time window and actions, and treats two events as
 * equal only when their promotion ids match.
 */
using System;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.ActionsInGame;

namespace GarriNix.Common.Promotions
{
    public class PromotionEventData : IEquatable<PromotionEventData>
    {

        public string PromotionId;
        public string UserReaction;
        public string Title;
        public string Description;
        public string Image;
        public DateTime Start;
        public DateTime Stop;
        public ActionDesc[] Actions;

        [Preserve]
        public PromotionEventData()
        {
        }

        public bool Equals(PromotionEventData other)
        {
            // An event whose id is null or empty equals nothing, not even itself. Otherwise the
            // ids must have the same length and the same characters in order.
            return other != null && PromotionId?.Length > 0 && (PromotionId?.Length == other.PromotionId?.Length &&
                   PromotionId.SequenceEqual(other.PromotionId));
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PromotionEventData);
        }
    }
}
