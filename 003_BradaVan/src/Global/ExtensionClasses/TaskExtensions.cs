using System;
using System.Threading.Tasks;

namespace BradaVan.Global.ExtensionClasses
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Throws a TimeoutException when the task does not complete within the timeout.
        /// </summary>
        public static Task<T> WithTimeout<T>(this Task<T> task, TimeSpan timeout) => task.WaitAsync(timeout);
    }
}
