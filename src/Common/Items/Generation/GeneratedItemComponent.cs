/*
 * Item component with no data, used purely as a marker on items.
 */
namespace GarriNix.Common.Items.Generation
{
    using GarriNix.Attributes;
    using Component;

    [RegisteredComponent]
    public class GeneratedItemComponent : ItemComponent
    {
        [Preserve]
        public GeneratedItemComponent() { }      
    }
}
