/*
 * Read-only key-value pair; both type parameters are covariant, so an IPair<string, string> can be
 * used as an IPair<object, object>.
 */
namespace GarriNix.General
{
    public interface IPair<out TKey, out TValue>
    {
        TKey Key { get; }
        TValue Value { get; }
    }
}
