/*
 * Describes a tracked action by type, item id and count; TrackingData adds a device id and time,
 * and TrackingActionContainter wraps one action.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.TrackActions
{
    public class TrackedAction
    {
        public ActionType TypeOfAction { get; set; }
        public string ItemID;
        public int Count;

        [Preserve]
        public TrackedAction() { }
    }

    public class TrackingActionContainter
    {
        public TrackedAction action;
    }

    public class TrackingData
    {
        public string DeviceId;
        public System.DateTime Time;
        public TrackedAction Action;
    }
}
