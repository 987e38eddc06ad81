/*
 * Declares a two-way conversion between items of T and byte arrays.
 */
namespace BradaVan.Global.TCPIP.New.Generic
{
    public interface IGenericSerializer<T>
    {
        T Deserialize(byte[] buffer);
        byte[] Serialize(T item);
    }
}
