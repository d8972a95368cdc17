// Stand-in for the Java side of Android's JNI: Java objects are records in a handle table (class
// name, fields by name, and a value for strings, arrays and hash maps); methods are dispatched to
// Java-side implementations registered by class name and JNI name/signature. Enough for the
// generated binding code of a Java library to run unchanged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>A Java-side method: the receiver's handle (zero for static ones) and its arguments.</summary>
    public delegate object JavaMethod(IntPtr self, object[] args);

    public sealed class JavaObjectRecord
    {
        internal JavaObjectRecord(string className, object value)
        {
            ClassName = className;
            Value = value;
        }

        public string ClassName { get; }
        public object Value { get; }
        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object>();
        internal Java.Lang.Object Peer { get; set; }
    }

    public static class JavaVM
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, JavaObjectRecord> objects = new Dictionary<IntPtr, JavaObjectRecord>();
        static readonly Dictionary<string, JavaMethod> methods = new Dictionary<string, JavaMethod>();
        static readonly Dictionary<string, object> staticFields = new Dictionary<string, object>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static Dictionary<string, Type> managedTypes;
        static long nextHandle = 0x1000;

        public static IntPtr NewObject(string className, object value = null)
        {
            lock (gate)
            {
                var handle = new IntPtr(nextHandle++);
                objects[handle] = new JavaObjectRecord(className, value);
                return handle;
            }
        }

        public static JavaObjectRecord Get(IntPtr handle)
        {
            lock (gate)
            {
                if (!objects.TryGetValue(handle, out var record))
                    throw new ArgumentException("Not a live Java object reference: 0x" + handle.ToString("x"));
                return record;
            }
        }

        /// <summary>The handle standing for a class (what FindClass returns), one per class name.</summary>
        public static IntPtr FindClass(string className)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(className, out var handle))
                    classes[className] = handle = NewObject("java/lang/Class", className);
                return handle;
            }
        }

        public static void RegisterMethod(string className, string nameAndSignature, JavaMethod implementation)
        {
            lock (gate)
                methods[className + "." + nameAndSignature] = implementation;
        }

        /// <summary>A Java enum: one constant object per name, with name(), values() and valueOf().</summary>
        public static void RegisterEnum(string className, params string[] names)
        {
            var constants = names.Select(name =>
            {
                var handle = NewObject(className);
                Get(handle).Fields["name"] = NewString(name);
                SetStaticField(className, name, handle);
                return handle;
            }).ToArray();
            RegisterMethod(className, "name.()Ljava/lang/String;", (self, args) => Get(self).Fields["name"]);
            RegisterMethod(className, "values.()[L" + className + ";", (self, args) => NewObject("[L" + className + ";", constants));
            RegisterMethod(className, "valueOf.(Ljava/lang/String;)L" + className + ";", (self, args) =>
                constants.FirstOrDefault(c => GetString((IntPtr)Get(c).Fields["name"]) == GetString((IntPtr)args[0])));
        }

        public static void SetStaticField(string className, string name, object value)
        {
            lock (gate)
                staticFields[className + "." + name] = value;
        }

        public static object GetStaticField(string className, string name)
        {
            lock (gate)
                return staticFields.TryGetValue(className + "." + name, out var value) ? value : null;
        }

        public static IntPtr NewString(string value) => value == null ? IntPtr.Zero : NewObject("java/lang/String", value);

        public static string GetString(IntPtr handle) => handle == IntPtr.Zero ? null : (string)Get(handle).Value;

        /// <summary>Calls a Java method: the receiver's own class first, then the class that declares it.</summary>
        public static object Invoke(string declaringClass, string nameAndSignature, IntPtr self, object[] args)
        {
            JavaMethod implementation;
            lock (gate)
            {
                var ownClass = self == IntPtr.Zero ? declaringClass : Get(self).ClassName;
                if (!methods.TryGetValue(ownClass + "." + nameAndSignature, out implementation) &&
                    !methods.TryGetValue(declaringClass + "." + nameAndSignature, out implementation))
                    throw new MissingMethodException(declaringClass, nameAndSignature);
            }
            return implementation(self, args);
        }

        /// <summary>
        /// Java calls a method of an object whose class is managed (a listener the app handed in):
        /// the managed method registered under that Java name and signature runs, with each Java
        /// argument handed over as its managed peer.
        /// </summary>
        public static void CallPeer(IntPtr self, string name, string signature, params object[] args)
        {
            var peer = Get(self).Peer ?? throw new InvalidOperationException("No managed peer for 0x" + self.ToString("x"));
            var method = peer.GetType().GetInterfaces().SelectMany(i => i.GetMethods())
                .Concat(peer.GetType().GetMethods())
                .FirstOrDefault(m => m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature == signature)
                ?? throw new MissingMethodException(peer.GetType().FullName, name + signature);
            var parameters = method.GetParameters();
            var managedArgs = args.Select((arg, i) => parameters[i].ParameterType == typeof(string) ? GetString((IntPtr)arg)
                : arg is IntPtr handle ? typeof(JavaVM).GetMethod(nameof(GetPeer)).MakeGenericMethod(parameters[i].ParameterType).Invoke(null, new object[] { handle })
                : arg).ToArray();
            method.Invoke(peer, managedArgs);
        }

        internal static void SetPeer(IntPtr handle, Java.Lang.Object peer)
        {
            if (handle != IntPtr.Zero)
                Get(handle).Peer = peer;
        }

        /// <summary>The managed peer of a Java object, made on first use from the class's [Register] name.</summary>
        public static T GetPeer<T>(IntPtr handle) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            var record = Get(handle);
            lock (record)
            {
                if (record.Peer == null)
                {
                    var type = ManagedType(record.ClassName);
                    if (type == null || !typeof(T).IsAssignableFrom(type))
                        type = typeof(T);
                    record.Peer = (Java.Lang.Object)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
                }
                return record.Peer as T ?? throw new InvalidCastException(record.ClassName + " is not " + typeof(T));
            }
        }

        internal static Type ManagedType(string className)
        {
            lock (gate)
            {
                // Rescanned on a miss: the assembly that binds the class may have loaded since.
                if (managedTypes == null || !managedTypes.ContainsKey(className))
                    managedTypes = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                    .Select(t => (type: t, register: t.GetCustomAttribute<RegisterAttribute>(false)))
                    .Where(t => t.register != null && !t.type.IsInterface)
                    .GroupBy(t => t.register.Name)
                    .ToDictionary(g => g.Key, g => g.First().type);
                return managedTypes.TryGetValue(className, out var type) ? type : null;
            }
        }

        /// <summary>Splits a JNI signature such as (ILjava/lang/String;[D)V into its parameter types.</summary>
        internal static List<string> ParameterTypes(string nameAndSignature)
        {
            var result = new List<string>();
            var s = nameAndSignature.Substring(nameAndSignature.IndexOf('(') + 1);
            var i = 0;
            while (s[i] != ')')
            {
                var start = i;
                while (s[i] == '[')
                    i++;
                if (s[i] == 'L')
                    i = s.IndexOf(';', i);
                i++;
                result.Add(s.Substring(start, i - start));
            }
            return result;
        }
    }
}
