/*
 * Pairs a display label with a parameterless callback that a node offers as a command.
 */
using System;

namespace BradaVan.Common.Ssi
{
    public class SsiAction
    {
        public string DisplayName { get; set; }
        public Action Action { get; set; }
    }
}
