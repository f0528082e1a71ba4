// Stand-in for the host's VBA.Collection (the VB collection that IMetBase takes): only the members
// the library calls. Items are appended; indexes are 1-based, as in VB.
using System.Collections.Generic;

namespace VBA
{
    public class Collection
    {
        private readonly List<object> items = new List<object>();

        public void Add(ref object item, ref object key, ref object before, ref object after)
        {
            items.Add(item);
        }

        public int Count()
        {
            return items.Count;
        }

        public object Item(ref object index)
        {
            return items[System.Convert.ToInt32(index) - 1];
        }
    }
}
