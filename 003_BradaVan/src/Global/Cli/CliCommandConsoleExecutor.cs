/*
 * Runs one command line end to end and returns the outcome as a result code. It handles a missing
 * command or a help request first. Otherwise CliCommandFactory finds and creates the command, and
 * the arguments are checked against the ParameterLine of its attribute. The command is then
 * awaited, and its result or exception is mapped to a code that RunConsoleApp returns as an int
 * exit status.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace BradaVan.Global.Cli
{
    public class CliCommandConsoleExecutor
    {
        public static int RunConsoleApp(string[] args)
        {
            var caller = new CliCommandConsoleExecutor();
            // Blocks on the async run so that a synchronous Main can return the code directly.
            var r = caller.Run(new Args(args)).GetAwaiter().GetResult();
            return (int)r;
        }


        public async Task<CliCommandResultCode> Run(Args args)
        {
            if (args.NoCommand)
            {
                Console.Error.WriteLine("Missing command.");
                Help.ShowUsage();
                return CliCommandResultCode.CommandNotFound;
            }

            if (args.IsCommandHelp)
            {
                return Help.ShowCommandHelp(args.Command);
            }

            var cmd = CliCommandFactory.Create(args.Command);
            if (cmd == null)
            {
                Console.Error.WriteLine("Command not found.");
                Help.ShowUsage();
                return CliCommandResultCode.CommandNotFound;
            }

            // No null check is needed here: Create only succeeds for a type whose attribute names
            // this command, so the attribute exists.
            var cmdAttr = CliCommandFactory.GetCmdAttribute(args.Command);
            if (!args.Verify(cmdAttr.ParameterLine))
            {
                return CliCommandResultCode.SyntaxError;
            }

            // Only the command's own Run is guarded. Failures in the lookup or the verification
            // steps above are not caught here.
            try
            {
                var result = await cmd.Run(args);
                if (result == CliCommandResultCode.SyntaxError)
                {
                    Console.Error.WriteLine("Syntax Error.");
                    Help.ShowUsage();
                }

                return result;
            }
            catch (Exception x)
            {
                Console.Error.WriteLine("Exception during command execution: " + x);
                return CliCommandResultCode.Exception;
            }
        }
    }
}
