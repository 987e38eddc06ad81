/*
 * Describes a command class: its slash-separated names, its parameter line, a one-line description
 * and longer help text.
 */
using System;

namespace BradaVan.Global.Cli
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class CliCommandAttribute : Attribute
    {
        public string CommandName { get; set; }

        public string ParameterLine { get; set; }

        public string Description { get; set; }

        public string Help { get; set; }
    }
}
