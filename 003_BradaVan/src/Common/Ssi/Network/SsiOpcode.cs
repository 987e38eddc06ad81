/*
 * Lists the SSI network opcodes: node request, node reply, action invocation.
 */
namespace BradaVan.Common.Ssi.Network
{
    public enum SsiOpcode
    {
        Invalid = 0,
        GetNodes = 1,
        Nodes = 2,
        InvokeAction = 3,
    }
}
