/*
 * Contract for a component exposing an integer range through writable Min and Max.
 */
namespace GarriNix.Common.Items.Component
{
    public interface IRangeComponent
    {
        int Max { get; set; }
        int Min { get; set; }
    }
}
