/*
 * Bit flags for running work; Default and None are both zero, meaning no options.
 */
using System;

namespace BradaVan.Global.Threading
{
    [Flags]
    public enum ExecutionFlags
    {
        Default = 0,
        None = 0,
        FallbackToAsyncExecution = 1,
        ExecuteFailureActionIfLockNotObtained = 2,
    }
}
