using System.Collections;
using System.Collections.Generic;

namespace BattleEmulation
{
    /// <summary>
    /// A dictionary whose values enumerate in insertion order, and that may be changed while it
    /// is enumerated: each enumeration walks a copy of the values taken when it starts. The fixed
    /// order keeps the battle's random draws the same on every run.
    /// </summary>
    public class IteratableDictionary<TKey, TValue> : IEnumerable<TValue>
    {
        private readonly Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();
        private readonly List<TValue> _values = new List<TValue>();

        public TValue this[TKey key]
        {
            get { return _dictionary[key]; }
        }

        public void Add(TKey key, TValue value)
        {
            _dictionary.Add(key, value);
            _values.Add(value);
        }

        public bool Remove(TKey key)
        {
            TValue value;
            if (!_dictionary.TryGetValue(key, out value))
                return false;
            _dictionary.Remove(key);
            _values.Remove(value);
            return true;
        }

        public bool ContainsKey(TKey key)
        {
            return _dictionary.ContainsKey(key);
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            return new List<TValue>(_values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
