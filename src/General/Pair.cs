/*
 * Defines an immutable key/value struct used as the IPair implementation. Key and Value are set
 * once in the constructor. ToString renders key "hp" with value 5 as "[hp: 5]".
 */
using GarriNix.Attributes;

namespace GarriNix.General
{
    
    public struct Pair<TKey, TValue> : IPair<TKey, TValue>
    {
        public TKey Key { get; }

        public TValue Value { get; }

        public Pair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            return string.Format("[{0}: {1}]", Key, Value);
        }
    }

    public static class PairExtensions
    {
        /// <summary>
        /// Converts any IPair into a KeyValuePair, returning a default pair with default key and
        /// value when source is null. It is called as PairExtensions.ToNative(pair).
        /// </summary>
        public static System.Collections.Generic.KeyValuePair<TKey, TValue> ToNative<TKey, TValue>(IPair<TKey, TValue> source)
        {
            return source != null ? new System.Collections.Generic.KeyValuePair<TKey, TValue>(source.Key, source.Value) : default(System.Collections.Generic.KeyValuePair<TKey, TValue>);
        }
    }

}
