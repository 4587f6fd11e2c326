// Stand-in for the host's bus master data: not the real host. A handful of plain datapoint types.
using System;
using System.Collections;
using System.Collections.Generic;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>A read-only list whose indexer counts from 1.</summary>
    public class DomList<T> : IDomList<T>
    {
        private readonly List<T> _items;

        public DomList(IEnumerable<T> items)
        {
            _items = new List<T>(items);
        }

        public int Count { get { return _items.Count; } }

        public T this[int index]
        {
            get
            {
                if (index < 1 || index > _items.Count)
                    throw new ArgumentOutOfRangeException("index", index, "Index counts from 1 to " + _items.Count);
                return _items[index - 1];
            }
        }

        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>DomRoot and its Eiba in one object: types 1, 3, 5, 9, 17, 18 with a few subtypes.</summary>
    public class SimulatedDomRoot : IDomRoot, IEiba
    {
        private readonly DomList<IEibDataType> _types = new DomList<IEibDataType>(new IEibDataType[]
        {
            new SimulatedDataType(1, 1, 2, 3, 7, 8, 9, 10),  // 1 bit: switch, bool, enable, step, up/down, open/close, start
            new SimulatedDataType(3, 7, 8),                  // 4 bit: dimming, blinds
            new SimulatedDataType(5, 1, 3, 4, 10),           // 8 bit unsigned: scaling, angle, percent, counter
            new SimulatedDataType(9, 1),                     // 2 byte float: temperature
            new SimulatedDataType(17, 1),                    // scene number
            new SimulatedDataType(18, 1)                     // scene control
        });

        public IEiba Eiba { get { return this; } }
        public IDomList<IEibDataType> EibDataTypes { get { return _types; } }

        /// <summary>The subtype "typeId.subtypeId", or null.</summary>
        public IEibDataSubtype FindSubtype(int typeId, int subtypeId)
        {
            IEibDataType type = FindType(typeId);
            if (type == null) return null;
            foreach (IEibDataSubtype s in type.EibDataSubtypes)
                if (s.ID == subtypeId) return s;
            return null;
        }

        /// <summary>The type with this ID, or null.</summary>
        public IEibDataType FindType(int typeId)
        {
            foreach (IEibDataType t in _types)
                if (t.ID == typeId) return t;
            return null;
        }
    }

    /// <summary>A datapoint main type.</summary>
    public class SimulatedDataType : IEibDataType
    {
        public SimulatedDataType(int id, params int[] subtypeIds)
        {
            ID = id;
            var subs = new List<IEibDataSubtype>();
            foreach (int s in subtypeIds) subs.Add(new SimulatedDataSubtype(s));
            EibDataSubtypes = new DomList<IEibDataSubtype>(subs);
        }

        public int ID { get; private set; }
        public IDomList<IEibDataSubtype> EibDataSubtypes { get; private set; }
    }

    /// <summary>A datapoint subtype.</summary>
    public class SimulatedDataSubtype : IEibDataSubtype
    {
        public SimulatedDataSubtype(int id) { ID = id; }
        public int ID { get; private set; }
    }
}
