// Stand-in for the phone's main thread: the thread that puts the app on screen runs the work posted
// to it, in order, while it waits, as a phone's main loop runs it between a user's taps.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Host
{
    public class MainThread : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback callback, object state)> _work = new BlockingCollection<(SendOrPostCallback callback, object state)>();

        public int ThreadId { get; } = Environment.CurrentManagedThreadId;

        public override void Post(SendOrPostCallback d, object state) => _work.Add((d, state));

        /// <summary>
        /// Runs the work posted to this thread until the time is up.
        /// </summary>
        public void Run(TimeSpan time)
        {
            var deadline = DateTime.UtcNow + time;
            for (var left = time; left > TimeSpan.Zero; left = deadline - DateTime.UtcNow)
            {
                if (_work.TryTake(out var work, left))
                {
                    work.callback(work.state);
                }
            }
        }
    }
}
