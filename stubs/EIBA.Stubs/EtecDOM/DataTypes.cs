// Stand-in for the host engineering tool's interop types (EIBA.*): not the real host.
using System.Collections.Generic;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>Root of the host's project model.</summary>
    public interface IDomRoot
    {
        IEiba Eiba { get; }
    }

    /// <summary>The bus standard's master data.</summary>
    public interface IEiba
    {
        IDomList<IEibDataType> EibDataTypes { get; }
    }

    /// <summary>A read-only list whose indexer counts from 1.</summary>
    public interface IDomList<T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int index] { get; }
    }

    /// <summary>A datapoint main type (e.g. 1 = 1 bit, 5 = 8 bit unsigned).</summary>
    public interface IEibDataType
    {
        int ID { get; }
        IDomList<IEibDataSubtype> EibDataSubtypes { get; }
    }

    /// <summary>A datapoint subtype (e.g. 1.001).</summary>
    public interface IEibDataSubtype
    {
        int ID { get; }
    }
}
