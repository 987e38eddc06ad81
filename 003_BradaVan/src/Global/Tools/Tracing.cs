/*
 * Creates System.Diagnostics TraceSource objects named after a type's full name or a given string,
 * with Error as the default minimum level.
 */
using System;
using System.Diagnostics;

namespace BradaVan.Global.Tools
{
    public static class Tracing
    {
        public static TraceSource GetTraceSource(Type type, SourceLevels minimumDefaultLevel = SourceLevels.Error) => 
            GetTraceSource(type.FullName, minimumDefaultLevel);

        public static TraceSource GetTraceSource(string name, SourceLevels minimumDefaultLevel = SourceLevels.Error) => 
            new TraceSource(name, minimumDefaultLevel);
    }
}
