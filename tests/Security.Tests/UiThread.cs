using System;
using System.Collections.Concurrent;
using System.Threading;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// A synchronization context that runs what is posted to it on the test's thread, one item at
    /// a time and in order, as a UI thread would.
    /// </summary>
    internal sealed class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<Tuple<SendOrPostCallback, object>> _posted = new BlockingCollection<Tuple<SendOrPostCallback, object>>();

        public override void Post(SendOrPostCallback d, object state)
        {
            _posted.Add(Tuple.Create(d, state));
        }

        /// <summary>
        /// Calls start on a UI thread of this kind, then runs what is posted until done.
        /// </summary>
        public static void Run(Action start, Func<bool> done)
        {
            var ui = new UiThread();
            var previous = Current;
            SetSynchronizationContext(ui);
            try
            {
                start();
                while (!done())
                {
                    Assert.True(ui._posted.TryTake(out var work, TimeSpan.FromSeconds(20)), "nothing was posted in time");
                    work.Item1(work.Item2);
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
