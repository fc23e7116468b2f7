/*
 * Generic contract for an attribute that exposes one readable and writable value of type T.
 */
namespace GarriNix.Attributes
{
    public interface IAttributeWithValue<T>
    {
        T value { get; set; }
    }
}
