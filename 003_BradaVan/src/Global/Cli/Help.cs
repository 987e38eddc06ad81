/*
 * Serves as the built-in HELP/? command and as the usage printer for the executor. ShowUsage lists
 * every command type found by CliCommandFactory, with its names, parameter line and description.
 * ShowCommandHelp resolves one name through the same alias lookup and prints that command's full
 * Help text. It returns CommandNotFound, after showing usage, when no type matches.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace BradaVan.Global.Cli
{
    [CliCommand(CommandName = "HELP/?", ParameterLine = "", Description = "Show this help", Help = @"
Displays the usage information.
            ")]
    public class Help : ICliCommand
    {
        public async Task<CliCommandResultCode> Run(Args args)
        {
            ShowUsage();
            return CliCommandResultCode.Success;
        }

        public static void ShowUsage()
        {
            // AppName is the host's friendly name without its extension, so the usage line shows
            // the name the program was started as.
            Console.WriteLine("usage: " + AppName + " <command> [parameter_name=parameter_value]...");
            Console.WriteLine("");
            Console.WriteLine("Possible commands:");

            foreach (var t in CliCommandFactory.GetCmdTypes())
            {
                var attr = CliCommandFactory.GetCmdAttribute(t);
                // A command type without the attribute is reported on stderr and skipped, so the
                // rest of the list still prints.
                if (attr == null)
                {
                    Console.Error.WriteLine("INTERNAL ERROR ! COMMAND HAS BEEN ADDED WITHOUT ATTRIBUTE: " + t.Name);
                    continue;
                }

                Console.WriteLine("{0} {1}", attr.CommandName, attr.ParameterLine);
                Console.WriteLine("  {0}", attr.Description);
                Console.WriteLine();
            }

            Console.WriteLine();
            Console.WriteLine("Command names are case insensitive.");
            Console.WriteLine("For further help on a command, type:  " + AppName + " <commandname> ?");
        }

        public static CliCommandResultCode ShowCommandHelp(string commandName)
        {
            var attr = CliCommandFactory.GetCmdAttribute(commandName);
            if (attr == null)
            {
                Console.Error.WriteLine("Command not found: " + commandName);
                ShowUsage();
                return CliCommandResultCode.CommandNotFound;
            }

            Console.WriteLine("");
            Console.WriteLine("{0} {1}", attr.CommandName, attr.ParameterLine);
            Console.WriteLine("  " + attr.Description);

            Console.WriteLine("");
            // The Help string is printed verbatim after two spaces. A multi-line verbatim
            // attribute string keeps its own line breaks and indentation.
            Console.WriteLine("  " + attr.Help);
            return CliCommandResultCode.Success;
        }

        private static string AppName => Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
    }
}
