/*
 * Declares a command-line command that runs asynchronously on its arguments and resolves to a
 * result code; no code has the value 5.
 */
using System.Threading.Tasks;

namespace BradaVan.Global.Cli
{
    public enum CliCommandResultCode
    {
        Success = 0,
        CommandNotFound = 1,
        SyntaxError = 2,
        InternalError = 3,
        LogonError = 4,
        ServerReturnedError = 6,
        InvalidArgument = 7,
        Exception = 8,
    }

    public interface ICliCommand
    {
        Task<CliCommandResultCode> Run(Args args);
    }
}
