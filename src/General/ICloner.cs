/*
 * Contract for cloning an object, with the result typed as the same T.
 */
namespace GarriNix.General
{
    public interface ICloner
    {
        T CloneObject<T>(T objectToClone);
    }
}
