/*
 * Finds command classes by reflection and creates them. The candidates are every entry-assembly
 * type that implements ICliCommand, plus Help. A command line's name is matched against the
 * slash-separated aliases in each type's CliCommandAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BradaVan.Global.Cli
{
    internal static class CliCommandFactory
    {
        internal static ICliCommand Create(string commandName)
        {
            var t = GetCmdType(commandName);
            if (t == null)
                return null;
            try
            {
                // Needs a parameterless constructor. If construction throws, the error is written
                // to stderr and null is returned, which the executor reports as "Command not
                // found."
                return (ICliCommand)Activator.CreateInstance(t);
            }
            catch
            {
                Console.Error.WriteLine("ERROR CREATING COMMAND OBJECT FOR " + commandName);
                return null;
            }
        }

        internal static CliCommandAttribute GetCmdAttribute(Type cmdType)
        {
            return cmdType.GetCustomAttributes(typeof(CliCommandAttribute), false).OfType<CliCommandAttribute>()
                .FirstOrDefault();
        }

        internal static IEnumerable<Type> GetCmdTypes()
        {
            var a = Assembly.GetEntryAssembly();
            // When there is no entry assembly, this returns null instead of an empty sequence.
            return a?.GetTypes().Where(x => x.GetInterfaces().Contains(typeof(ICliCommand))).Concat(new[] { typeof(Help) });
        }

        private static Type GetCmdType(string commandName)
        {
            // The first type wins whose CommandName has an alias equal to the input, ignoring
            // case. For example, "HELP/?" matches both "help" and "?". A type without the
            // attribute yields "" and so matches only an empty name.
            return GetCmdTypes()
                .FirstOrDefault(t =>
                    (GetCmdAttribute(t)?.CommandName ?? "")
                    .Split('/').Any(x => x.Equals(commandName, StringComparison.CurrentCultureIgnoreCase)));
        }

        internal static CliCommandAttribute GetCmdAttribute(string commandName)
        {
            var t = GetCmdType(commandName);
            return t == null ? null : GetCmdAttribute(t);
        }
    }
}
