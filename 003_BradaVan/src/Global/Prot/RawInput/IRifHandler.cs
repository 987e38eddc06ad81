/*
 * Declares the receiver of Rif objects produced from raw input.
 */
namespace BradaVan.Global.Prot.RawInput
{
    public interface IRifHandler
    {
        void HandleRif(Rif rif);
    }
}
