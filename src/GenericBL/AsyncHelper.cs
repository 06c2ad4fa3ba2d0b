/*
 * Blocks the caller until an async delegate completes. The delegate is started on the thread pool
 * through the default scheduler, so its awaits don't resume on the caller's context. GetResult
 * rethrows the task's exception unwrapped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GenericBL
{
    public static class AsyncHelper
    {
        private static readonly TaskFactory _myTaskFactory = new TaskFactory(
            CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            return _myTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            _myTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        } 
    }
}
