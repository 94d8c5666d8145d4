// Stand-in for the UnityScript runtime's dynamic Array (not served by any registry): the members the scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        private readonly List<object> _items = new List<object>();

        public int length
        {
            get { return _items.Count; }
        }

        public object this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(object value)
        {
            _items.Add(value);
        }
    }
}
