/*
 * Starts a task without awaiting it while still logging its exception: FireAndForget passes
 * unfinished or faulted tasks to Forget, which awaits them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GalraTec.Core.Utils
{
    /// <summary>
    /// https://stackoverflow.com/questions/22864367/how-to-call-an-async-method-from-a-getter-or-setter
    /// </summary>
    internal static class TaskExtensions
    {
        public static void FireAndForget(this Task task)
        {
            // A task that already ran to completion or was canceled is skipped, since neither has
            // an exception to report.
            if (!task.IsCompleted || task.IsFaulted)
            {
                _ = Forget(task);
            }
        }

        internal static async Task Forget(Task task)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                CoreState.Get.Logger.Error(ex, (object)null, "FireAndForget");
            }
        }
    }
}
