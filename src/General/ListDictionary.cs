/*
 * Implements a small dictionary as a list of key/value pairs. Every lookup scans that list
 * linearly and compares keys with Equals. Insertion order is kept, except that setting a value
 * through the indexer removes the old pair and appends the new one at the end. Add rejects null
 * and repeated keys with InvalidEnumArgumentException, while Remove and ContainsKey quietly treat
 * a null key as absent. The IEnumerable constructor copies pairs without checking for nulls or
 * duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.General
{

    public class ListDictionary<TKey, TValue> : IEnumerable<IPair<TKey, TValue>>
    {
        public ListDictionary()
        {
            _buffer = new List<IPair<TKey, TValue>>();
        }

        [Preserve]
        public ListDictionary(int capacity)
        {
            _buffer = new List<IPair<TKey, TValue>>(capacity);
        }

        [Preserve]
        public ListDictionary(IEnumerable<IPair<TKey, TValue>> content)
        {
            _buffer = new List<IPair<TKey, TValue>>(content);
        }

        #region Value Properties

        public int Count
        {
            get { return _buffer.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region Lazy Properties

        /// <summary>
        /// Keys and Values are deferred LINQ queries over the buffer, so they reflect later
        /// changes. Modifying the dictionary while enumerating them makes the underlying List
        /// enumerator throw.
        /// </summary>
        public IEnumerable<TKey> Keys
        {
            get { return _buffer.Select(pair => pair.Key); }
        }

        public IEnumerable<TValue> Values
        {
            get { return _buffer.Select(pair => pair.Value); }
        }

        #endregion

        #region Addressers

        public TValue this[TKey key]
        {
            // A null key returns default(TValue), but a missing non-null key makes First throw
            // InvalidOperationException instead of returning a default.
            get { return key != null ? _buffer.First(pair => pair.Key.Equals(key)).Value : default(TValue); }
            // Works as an upsert: a null key is ignored, and any pair with an equal key is removed
            // before the new pair is appended at the end. Setting "a" in [(a,1),(b,2)] to 3 gives
            // [(b,2),(a,3)].
            set
            {
                if (key == null) return;

                _buffer.RemoveAll(pair => pair.Key.Equals(key));
                _buffer.Add(new Pair<TKey, TValue>(key, value));
            }
        }

        #endregion

        #region Methods

        public IEnumerator<IPair<TKey, TValue>> GetEnumerator()
        {
            return _buffer.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Unlike the indexer setter, this throws on a null key or on a key that is already
        /// present, instead of replacing the existing value.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            if (key == null) throw new InvalidEnumArgumentException("null");
            if (_buffer.Any(pair => pair.Key.Equals(key))) throw new InvalidEnumArgumentException("key is repeating");

            _buffer.Add(new Pair<TKey, TValue>(key, value));
        }

        public void Add(IPair<TKey, TValue> pair)
        {
            if (pair == null || pair.Key == null) throw new InvalidEnumArgumentException("null");
            if (_buffer.Any(inspecting => inspecting.Key.Equals(pair.Key))) throw new InvalidEnumArgumentException("key is repeating");

            _buffer.Add(pair);
        }

        public void Remove(TKey key)
        {
            if (key == null) return;

            _buffer.RemoveAll(pair => pair.Key.Equals(key));
        }

        public void Remove(IPair<TKey, TValue> pair)
        {
            if (pair == null || pair.Key == null) return;

            _buffer.RemoveAll(inspecting => inspecting.Key.Equals(pair.Key));
        }

        /// <summary>
        /// Scans pairs in order and copies each value before comparing its key, then resets value
        /// to default if nothing matched. For [(a,1),(b,2)] and key b, step one sets value 1 with
        /// no match, and step two sets 2 and matches, so it returns true with 2.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            var i = -1;
            var found = false;

            value = default(TValue);
            while (++i < _buffer.Count && !found)
            {
                value = _buffer[i].Value;
                found = _buffer[i].Key.Equals(key);
            }

            if (!found) value = default(TValue);
            return found;
        }

        public void Clear()
        {
            _buffer.Clear();
        }

        public bool ContainsKey(TKey key)
        {
            return key != null && _buffer.Any(pair => pair.Key.Equals(key));
        }

        #endregion

        #region Fields

        readonly List<IPair<TKey, TValue>> _buffer;
        readonly object _sync = new object();

        #endregion
    }
}
