// Stand-in for Android.Runtime of Mono.Android: the JNI helpers and attributes that generated
// bindings and Android code use, over JavaVM's handle table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>
    /// CreateDelegate hands back the delegate itself with no wrapper, so an exception thrown in the
    /// callback goes straight to its caller; Mono.Android wraps the delegate so that the exception
    /// goes to UnhandledExceptionRaiser.
    /// </summary>
    public static class JNINativeWrapper
    {
        /// <summary>Wraps a callback that Java calls; managed exceptions reach the unhandled-exception raiser.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => JavaVM.NewString(text);

        /// <summary>
        /// The ownership argument is ignored, so no local reference is released; Mono.Android
        /// deletes the reference when given TransferLocalRef.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JavaVM.GetString(value);

        /// <summary>The handle table is collected with the process, so releasing a local reference frees nothing.</summary>
        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        /// <summary>
        /// The object's own handle is returned instead of a new local reference, which Mono.Android
        /// creates for the caller to release.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;

        public static Array GetArray(IntPtr arrayHandle, JniHandleOwnership transfer, Type elementType)
        {
            if (arrayHandle == IntPtr.Zero)
                return null;
            var handles = (IntPtr[])JavaVM.Get(arrayHandle).Value;
            var result = Array.CreateInstance(elementType, handles.Length);
            var getPeer = typeof(JavaVM).GetMethod(nameof(JavaVM.GetPeer)).MakeGenericMethod(elementType);
            for (var i = 0; i < handles.Length; i++)
                result.SetValue(getPeer.Invoke(null, new object[] { handles[i] }), i);
            return result;
        }

        /// <summary>
        /// The Java class name a type is registered under; a managed subclass gets a class of its
        /// own, named from its namespace, as its Android callable wrapper is.
        /// </summary>
        public static string GetJniName(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            return register != null ? register.Name : (type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
        }
    }

    public static class ResourceIdManager
    {
        /// <summary>Resource ids are the constants aapt wrote; there are no library ids to rebase.</summary>
        public static void UpdateIdValues()
        {
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) => Exception = e;

        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// RaiseThrowable here only calls the handlers and returns, and nothing reads Handled; in
    /// Mono.Android it throws the throwable into Java.
    /// </summary>
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>An exception no managed code caught: the raiser's handlers are told before the app dies.</summary>
        public static void RaiseThrowable(Exception e) => UnhandledExceptionRaiser?.Invoke(null, new RaiseThrowableEventArgs(e));
    }

    /// <summary>A java.util.HashMap seen as a dictionary: keys are strings, values managed peers.</summary>
    public class JavaDictionary<K, V> : IDictionary<K, V> where V : class
    {
        readonly IntPtr handle;

        JavaDictionary(IntPtr handle) => this.handle = handle;

        Dictionary<object, IntPtr> Map => (Dictionary<object, IntPtr>)JavaVM.Get(handle).Value;

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            handle == IntPtr.Zero ? null : new JavaDictionary<K, V>(handle);

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            if (dictionary is JavaDictionary<K, V> java)
                return java.handle;
            var map = dictionary.ToDictionary(p => (object)p.Key, p => ((IJavaObject)p.Value)?.Handle ?? IntPtr.Zero);
            return JavaVM.NewObject("java/util/HashMap", map);
        }

        public V this[K key]
        {
            get => TryGetValue(key, out var value) ? value : throw new KeyNotFoundException(key?.ToString());
            set { lock (Map) Map[key] = ((IJavaObject)value)?.Handle ?? IntPtr.Zero; }
        }

        public bool TryGetValue(K key, out V value)
        {
            IntPtr found;
            bool present;
            lock (Map)
                present = Map.TryGetValue(key, out found);
            value = present ? JavaVM.GetPeer<V>(found) : null;
            return present;
        }

        public ICollection<K> Keys { get { lock (Map) return Map.Keys.Cast<K>().ToList(); } }
        public ICollection<V> Values => this.Select(p => p.Value).ToList();
        public int Count { get { lock (Map) return Map.Count; } }
        public bool IsReadOnly => false;

        public void Add(K key, V value)
        {
            lock (Map)
                Map.Add(key, ((IJavaObject)value)?.Handle ?? IntPtr.Zero);
        }

        public void Add(KeyValuePair<K, V> item) => Add(item.Key, item.Value);
        public void Clear() { lock (Map) Map.Clear(); }
        public bool Contains(KeyValuePair<K, V> item) => TryGetValue(item.Key, out var value) && Equals(value, item.Value);
        public bool ContainsKey(K key) { lock (Map) return Map.ContainsKey(key); }
        public bool Remove(K key) { lock (Map) return Map.Remove(key); }
        public bool Remove(KeyValuePair<K, V> item) => Contains(item) && Remove(item.Key);
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator() =>
            Keys.Select(k => new KeyValuePair<K, V>(k, this[k])).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Android.Runtime
{
    /// <summary>A java.util.HashMap seen as a non-generic dictionary of Java objects.</summary>
    public class JavaDictionary : IDictionary
    {
        readonly IDictionary<object, Java.Lang.Object> map;

        JavaDictionary(IDictionary<object, Java.Lang.Object> map) => this.map = map;

        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var map = JavaDictionary<object, Java.Lang.Object>.FromJniHandle(handle, transfer);
            return map == null ? null : new JavaDictionary(map);
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary) =>
            dictionary == null ? IntPtr.Zero : JavaDictionary<object, Java.Lang.Object>.ToLocalJniHandle(
                dictionary is JavaDictionary java ? java.map : dictionary.Keys.Cast<object>().ToDictionary(k => k, k => (Java.Lang.Object)dictionary[k]));

        public object this[object key]
        {
            get => map.TryGetValue(key, out var value) ? value : null;
            set => map[key] = (Java.Lang.Object)value;
        }

        public ICollection Keys => map.Keys.ToList();
        public ICollection Values => map.Values.ToList();
        public int Count => map.Count;
        public bool IsReadOnly => false;
        public bool IsFixedSize => false;
        public bool IsSynchronized => false;
        public object SyncRoot => map;

        public void Add(object key, object value) => map.Add(key, (Java.Lang.Object)value);
        public void Clear() => map.Clear();
        public bool Contains(object key) => map.ContainsKey(key);
        public void Remove(object key) => map.Remove(key);
        public void CopyTo(Array array, int index) => map.Select(p => new DictionaryEntry(p.Key, p.Value)).ToArray().CopyTo(array, index);
        public IDictionaryEnumerator GetEnumerator() => map.ToDictionary(p => p.Key, p => p.Value).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
