/*
 * Declares a processor fed raw byte arrays that can be reset.
 */
namespace BradaVan.Global.Prot
{
    public interface IRawDataProcessor
    {
        void Reset();
        void Process(byte[] rawData);
    }
}
