/*
 * Declares a pool of integer numbers that are allocated and released and can be shown through the
 * SSI object model.
 */
using BradaVan.Common.Ssi;

namespace BradaVan.Common.NumberPool
{
    public interface INumberPool : ISsiObject
    {
        bool Release(int number);
        int Allocate();
        int Capacity { get; }
        int FirstNumber { get; }
    }

    public enum NumberPoolAllocationMethod
    {
        Random = 0,
        RoundRobinAscending = 1,
    }
}
