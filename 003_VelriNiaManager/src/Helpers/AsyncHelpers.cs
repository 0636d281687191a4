using System;
using System.Threading.Tasks;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// Runs asynchronous work from synchronous code.
    /// </summary>
    public static class AsyncHelpers
    {
        /// <summary>
        /// Runs the task on the thread pool and waits for its result, so a task that continues on
        /// the calling (UI) thread's context cannot deadlock; its exception is thrown as it is.
        /// </summary>
        public static T RunSync<T>(Func<Task<T>> func)
        {
            return Task.Run(func).GetAwaiter().GetResult();
        }
    }
}
