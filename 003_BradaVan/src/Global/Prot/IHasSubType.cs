/*
 * Declares a type that creates its compound subtype from the decoding context.
 */
namespace BradaVan.Global.Prot
{
    public interface IHasSubType
    {
        CompoundTypeBase CreateSubType(DecodingContext context);
    }
}
