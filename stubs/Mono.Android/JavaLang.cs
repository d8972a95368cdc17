// Stand-in for Java.Lang, Java.IO and Java.Util of Mono.Android: managed peers of Java objects
// that live in JavaVM's handle table, and java.util.Timer run on its own background thread.
using System;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        public Object()
        {
            // A managed subclass gets a Java object of its own, as an Android callable wrapper does.
            SetHandle(JavaVM.NewObject(JNIEnv.GetJniName(GetType())), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer) => SetHandle(handle, transfer);

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        /// <summary>
        /// The transfer argument is ignored in this stub. Mono.Android uses it to decide what
        /// becomes of the reference it is handed, but here the handle is only stored.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JavaVM.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => JavaVM.GetPeer<T>(handle);

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => JavaVM.GetPeer<T>(handle);

        /// <summary>
        /// Empty in this stub, unlike Mono.Android, where Dispose releases the object's JNI
        /// reference and unregisters the peer.
        /// </summary>
        public void Dispose()
        {
        }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(JavaVM.NewString(value), JniHandleOwnership.TransferLocalRef)
        {
        }

        internal String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override string ToString() => JavaVM.GetString(Handle);
    }

    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Object
    {
        public Double(double value) : base(JavaVM.NewObject("java/lang/Double", value), JniHandleOwnership.TransferLocalRef)
        {
        }

        internal Double(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public string Name() => JavaVM.GetString((IntPtr)JavaVM.Get(Handle).Fields["name"]);

        public override string ToString() => Name();
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject
    {
    }
}

namespace Java.Util
{
    public abstract class TimerTask : Java.Lang.Object
    {
        public abstract void Run();
    }

    /// <summary>java.util.Timer: one background thread that runs its tasks.</summary>
    public class Timer : Java.Lang.Object
    {
        readonly CancellationTokenSource cancelled = new CancellationTokenSource();

        public void ScheduleAtFixedRate(TimerTask task, long delay, long period)
        {
            if (cancelled.IsCancellationRequested)
                throw new InvalidOperationException("Timer already cancelled.");
            // Each call starts a thread of its own in this stub, whereas java.util.Timer runs
            // every task of one timer on a single thread, one after another.
            var thread = new Thread(() =>
            {
                var next = DateTime.UtcNow.AddMilliseconds(delay);
                while (!cancelled.Token.WaitHandle.WaitOne(Math.Max(0, (int)(next - DateTime.UtcNow).TotalMilliseconds)))
                {
                    task.Run();
                    next = next.AddMilliseconds(period);
                }
            }) { IsBackground = true, Name = "Timer" };
            thread.Start();
        }

        public void Cancel() => cancelled.Cancel();
    }
}
