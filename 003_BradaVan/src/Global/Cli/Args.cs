/*
 * Splits a command line into a command name (the first token) and the remaining tokens, which are
 * read as name=value pairs. Verify checks the pair names against a parameter line, where names in
 * <...> are required and names in [...] are optional.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace BradaVan.Global.Cli
{
    public class Args
    {
        public Args(string[] args)
        {
            // A null or empty array sets NoCommand and leaves Arguments as an empty array, so
            // HasArguments and Get work without null checks.
            if (args == null || args.Length == 0)
            {
                NoCommand = true;
                Arguments = new string[] { };
                return;
            }

            Command = args[0];
            Arguments = args.Skip(1).ToArray();
            // True only when exactly one token follows the command. For example, "deploy ?" and
            // "deploy HELP" count as help, but "deploy ? x=1" does not.
            IsCommandHelp = Arguments.Length == 1 && (Arguments[0].Equals("help", StringComparison.CurrentCultureIgnoreCase) ||
                            Arguments[0] == "?");
        }

        internal bool NoCommand { get; }

        internal bool IsCommandHelp { get; }

        internal string Command { get; }

        internal string[] Arguments { get; }

        internal string[] GetArgumentNames()
        {
            // A name is the text before the first '=', or the whole token when it has none. For
            // example, "host=a=b" gives "host" and "verbose" gives "verbose".
            return Arguments?.Select(x => x.IndexOf("=", StringComparison.Ordinal) == -1
                ? x
                : x.Substring(0, x.IndexOf("=", StringComparison.Ordinal))).ToArray() ?? new string[] { };
        }

        internal bool HasArguments => Arguments.Length > 0;

        public string Get(string parameterName, string @default)
        {
            // Matching is a case-sensitive prefix match on "name=", and the first match wins. The
            // value is everything after that '=', so "port=" gives "", not the default.
            var p = Arguments.FirstOrDefault(x => x.StartsWith(parameterName + "="));
            return p?.Substring(parameterName.Length + 1) ?? @default;
        }

        public string Get(string parameterName)
        {
            return Get(parameterName, null);
        }

        internal bool Verify(string parameterDefinition)
        {
            // For example, "<src> [dst]" gives any = ["dst"] and required = ["src"]. Every missing
            // required name and every unknown name is reported to stderr before the method
            // returns, and names are compared case-sensitively.
            var any = Regex.Matches(parameterDefinition, @"\[(.*?)\]").Cast<Match>().Select(m => m.Groups[1].Value)
                .ToArray();
            var required = Regex.Matches(parameterDefinition, @"<(.*?)>").Cast<Match>().Select(m => m.Groups[1].Value)
                .ToArray();

            var r = true;
            foreach (var req in required)
            {
                if (!GetArgumentNames().Contains(req))
                {
                    Console.Error.WriteLine("Missing parameter: " + req);
                    r = false;
                }
            }

            foreach (var n in GetArgumentNames().ToArray())
            {
                if (!any.Concat(required).Contains(n))
                {
                    Console.Error.WriteLine("Unknown parameter: " + n);
                    r = false;
                }
            }

            return r;
        }
    }
}
