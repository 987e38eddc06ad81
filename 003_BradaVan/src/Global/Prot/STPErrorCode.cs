/*
 * Holds one error code, 0xFF; with no access modifier the enum is internal.
 */
namespace BradaVan.Global.Prot
{
    enum STPErrorCode
    {
        Code = 0xFF
    }
}
