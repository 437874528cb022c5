/*
 * Extension and helper methods that start tasks without awaiting them and route task exceptions to
 * an optional callback instead of throwing.
 */
using System;
using System.Threading.Tasks;

namespace WellaRio.Helpers
{
    public static class TaskHelper
    {
        /// <summary>
        /// With no callback the exception is swallowed; configureAwait false resumes without the
        /// captured context.
        /// </summary>
        public static async Task Await(this Task task, bool configureAwait = false, Action<Exception> errorCallback = null)
        {
            try
            {
                await task.ConfigureAwait(configureAwait);
            }
            catch (Exception ex)
            {
                errorCallback?.Invoke(ex);
            }
        }

        /// <summary>
        /// Starts fn on the thread pool and returns at once; exceptions from fn are not observed
        /// here.
        /// </summary>
        public static void RunBg(Func<Task> fn)
        {
            Task.Run(fn).ConfigureAwait(false);
        }

        public static void RunBgLong(Func<Task> fn, bool configureAwait = false)
        {
            Task.Factory.StartNew(fn, TaskCreationOptions.LongRunning).ConfigureAwait(configureAwait);
        }

        public static void Forget(this Task task, bool configureAwait = false, Action<Exception> errorCallback = null)
        {
            // Only incomplete or faulted tasks are awaited; a task already completed successfully
            // or cancelled is ignored, so a cancellation never reaches errorCallback.
            if (!task.IsCompleted || task.IsFaulted)
                forget();

            async Task forget()
            {
                try
                {
                    await task.ConfigureAwait(configureAwait);
                }
                catch (Exception ex)
                {
                    errorCallback?.Invoke(ex);
                }
            }
        }
    }
}
