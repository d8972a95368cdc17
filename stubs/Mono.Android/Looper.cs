// Stand-in for Android's main thread: one thread that runs posted actions in order, with a
// SynchronizationContext, so async code that starts on it continues on it as on a phone.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        static readonly Lazy<Looper> main = new Lazy<Looper>(() => new Looper("main"));
        [ThreadStatic] static Looper current;

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int busy;

        Looper(string name)
        {
            Thread = new Thread(Loop) { IsBackground = true, Name = name };
            Thread.Start();
        }

        /// <summary>
        /// In this stub the main looper is a background thread started on first use, not the thread
        /// the process began on, as it is on Android.
        /// </summary>
        public static Looper MainLooper => main.Value;

        public static Looper MyLooper() => current;

        public Thread Thread { get; }

        /// <summary>True when nothing is queued or running on this looper.</summary>
        public bool IsIdle => queue.Count == 0 && Volatile.Read(ref busy) == 0;

        internal void Enqueue(Action action)
        {
            Interlocked.Increment(ref busy);
            queue.Add(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    Interlocked.Decrement(ref busy);
                }
            });
        }

        void Loop()
        {
            current = this;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // On a phone this ends the app; here it is reported and the looper goes on.
                    Console.WriteLine("FATAL EXCEPTION: " + Thread.Name + ": " + e);
                    AndroidEnvironment.RaiseThrowable(e);
                }
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper) => this.looper = looper;

            public override void Post(SendOrPostCallback d, object state) => looper.Enqueue(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (MyLooper() == looper)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                Exception error = null;
                looper.Enqueue(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
                if (error != null)
                    throw error;
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper) => this.looper = looper;

        /// <summary>
        /// Always true in this stub, whereas Android's Handler returns false when the looper is
        /// quitting.
        /// </summary>
        public bool Post(Action action)
        {
            looper.Enqueue(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            var timer = default(Timer);
            // A negative delay differs from Android, which treats it as zero. Here -1 means the
            // action never runs, and any other negative value makes System.Threading.Timer throw.
            timer = new Timer(_ =>
            {
                timer.Dispose();
                looper.Enqueue(action);
            }, null, delayMillis, Timeout.Infinite);
            return true;
        }
    }
}
