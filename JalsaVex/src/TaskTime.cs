/*
 * Adds a timeout to a task by racing it against a delay: it returns the task's result, rethrowing
 * the task's own exception if it failed, or throws TimeoutException.
 */
using System;
using System.Threading.Tasks;

namespace JalsaVex
{
    public static class TaskTime
    {
        public static async Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout)
        {
            using (var timeoutCancellationTokenSource = new System.Threading.CancellationTokenSource())
            {
                var completedTask = await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token));
                if (completedTask == task)
                {
                    // Cancelling frees the delay's timer; on timeout the original task keeps
                    // running unobserved.
                    timeoutCancellationTokenSource.Cancel();
                    return await task;  // Very important in order to propagate exceptions
                }
                else
                {
                    throw new TimeoutException("The operation has timed out.");
                }
            }
        }
    }
}
