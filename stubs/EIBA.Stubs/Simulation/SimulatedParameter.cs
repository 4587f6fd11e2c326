// Stand-in for the host's record of a device: not the real host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>One device parameter; it is also its own definition (Parameter returns itself).</summary>
    public class SimulatedParameter : IDeviceParameter, IParameter
    {
        public SimulatedParameter(int uniqueNumber, bool isPageParameter, object value)
        {
            UniqueNumber = uniqueNumber;
            IsPageParameter = isPageParameter;
            Value = value;
        }

        public int UniqueNumber { get; private set; }
        public bool IsPageParameter { get; private set; }
        /// <summary>Kept exactly as given.</summary>
        public object Value { get; set; }
        public IParameter Parameter { get { return this; } }
    }

    /// <summary>The parameters of one device in insertion order; the indexer counts from 1.</summary>
    public class SimulatedParameters : IDeviceParameters
    {
        private readonly List<SimulatedParameter> _items = new List<SimulatedParameter>();

        public IDeviceParameter this[int index]
        {
            get
            {
                if (index < 1 || index > _items.Count)
                    throw new ArgumentOutOfRangeException("index", index, "Parameter index counts from 1 to " + _items.Count);
                return _items[index - 1];
            }
        }

        public IList<SimulatedParameter> Items { get { return _items.AsReadOnly(); } }

        public void Add(SimulatedParameter parameter)
        {
            _items.Add(parameter);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
