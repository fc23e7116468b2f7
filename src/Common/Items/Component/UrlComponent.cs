/*
 * Item component that stores a URL string for the item.
 */
namespace GarriNix.Common.Items.Component
{
    using GarriNix.Attributes;

    [RegisteredComponent]
    public class UrlComponent : ItemComponent
    {
        /// <summary>
        /// Starts as null until assigned.
        /// </summary>
        public string url;

        [Preserve]
        public UrlComponent()
        {
        }
    }
}
