// Stand-in for the host's project collections: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>A plain list of project objects, as the host hands targets to TransferParameters.</summary>
    public class DeviceCollection : IDomBaseCollection
    {
        private readonly List<object> _items = new List<object>();

        public DeviceCollection(params object[] items)
        {
            _items.AddRange(items);
        }

        public int Count { get { return _items.Count; } }

        public void Add(object item) { _items.Add(item); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
