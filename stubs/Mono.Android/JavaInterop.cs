// Stand-in for Java.Interop: object references, argument values and the peer-member accessors
// that generated binding code calls, all running on the handle table of JavaVM.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public enum JniObjectReferenceType
    {
        Invalid,
        Local,
        Global,
        WeakGlobal
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
        {
            Handle = handle;
            Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : type;
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>
    /// Only bool, int, long, float, double and reference values can be built here, while
    /// Java.Interop also takes sbyte, char and short; As reads those three descriptors from the int
    /// field.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] readonly bool z;
        [FieldOffset(0)] readonly int i;
        [FieldOffset(0)] readonly long j;
        [FieldOffset(0)] readonly float f;
        [FieldOffset(0)] readonly double d;
        [FieldOffset(0)] readonly IntPtr l;

        public JniArgumentValue(bool value) : this() => z = value;
        public JniArgumentValue(int value) : this() => i = value;
        public JniArgumentValue(long value) : this() => j = value;
        public JniArgumentValue(float value) : this() => f = value;
        public JniArgumentValue(double value) : this() => d = value;
        public JniArgumentValue(IntPtr value) : this() => l = value;
        public JniArgumentValue(JniObjectReference value) : this() => l = value.Handle;

        /// <summary>The value as the given JNI type descriptor reads it.</summary>
        internal object As(string type)
        {
            switch (type[0])
            {
                case 'Z': return z;
                case 'I': case 'S': case 'B': case 'C': return i;
                case 'J': return j;
                case 'F': return f;
                case 'D': return d;
                default: return l;
            }
        }
    }

    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name) => Name = name;

        public string Name { get; }
    }

    public sealed class JniType
    {
        internal JniType(string name) => Name = name;

        public string Name { get; }
        public JniObjectReference PeerReference => new JniObjectReference(JavaVM.FindClass(Name), JniObjectReferenceType.Global);
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields();
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        internal static unsafe object[] Arguments(string nameAndSignature, JniArgumentValue* parameters)
        {
            var types = JavaVM.ParameterTypes(nameAndSignature);
            var args = new object[types.Count];
            for (var n = 0; n < args.Length; n++)
                args[n] = parameters[n].As(types[n]);
            return args;
        }

        /// <summary>Splits "name.descriptor" as the generated code encodes a field.</summary>
        internal static string FieldName(string encodedMember) => encodedMember.Substring(0, encodedMember.IndexOf('.'));
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

        /// <summary>Allocates the Java object of the managed type's Java class; its constructor runs in FinishCreateInstance.</summary>
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JavaVM.NewObject(Android.Runtime.JNIEnv.GetJniName(declaringType)));
        }

        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            var handle = self.PeerReference.Handle;
            var constructor = "<init>." + constructorSignature;
            try
            {
                JavaVM.Invoke(members.JniPeerTypeName, constructor, handle, JniPeerMembers.Arguments(constructor, parameters));
            }
            catch (MissingMethodException)
            {
                // A class with no Java-side constructor starts with its fields unset, as a plain
                // Java constructor leaves them.
            }
        }

        public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            new JniObjectReference((IntPtr)(Invoke(encodedMember, self, parameters) ?? IntPtr.Zero));

        public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            Invoke(encodedMember, self, parameters);

        public unsafe double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            Convert.ToDouble(Invoke(encodedMember, self, parameters));

        unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            JavaVM.Invoke(members.JniPeerTypeName, encodedMember, self.PeerReference.Handle, JniPeerMembers.Arguments(encodedMember, parameters));
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members) => this.members = members;

        public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
            new JniObjectReference((IntPtr)(JavaVM.Invoke(members.JniPeerTypeName, encodedMember, IntPtr.Zero, JniPeerMembers.Arguments(encodedMember, parameters)) ?? IntPtr.Zero));
    }

    public sealed class JniInstanceFields
    {
        static Dictionary<string, object> Fields(IJavaPeerable self) => JavaVM.Get(self.PeerReference.Handle).Fields;

        /// <summary>
        /// Any field name reads as zero or a zero handle until it is written, and a write adds it;
        /// in Java, naming a field that the class does not declare fails with NoSuchFieldError.
        /// </summary>
        T Read<T>(string encodedMember, IJavaPeerable self)
        {
            var fields = Fields(self);
            lock (fields)
                return fields.TryGetValue(JniPeerMembers.FieldName(encodedMember), out var value) ? (T)value : default;
        }

        void Write(string encodedMember, IJavaPeerable self, object value)
        {
            var fields = Fields(self);
            lock (fields)
                fields[JniPeerMembers.FieldName(encodedMember)] = value;
        }

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => new JniObjectReference(Read<IntPtr>(encodedMember, self));
        public double GetDoubleValue(string encodedMember, IJavaPeerable self) => Read<double>(encodedMember, self);
        public int GetInt32Value(string encodedMember, IJavaPeerable self) => Read<int>(encodedMember, self);

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Write(encodedMember, self, value.Handle);
        public void SetValue(string encodedMember, IJavaPeerable self, double value) => Write(encodedMember, self, value);
        public void SetValue(string encodedMember, IJavaPeerable self, int value) => Write(encodedMember, self, value);
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members) => this.members = members;

        public JniObjectReference GetObjectValue(string encodedMember) =>
            new JniObjectReference((IntPtr)(JavaVM.GetStaticField(members.JniPeerTypeName, JniPeerMembers.FieldName(encodedMember)) ?? IntPtr.Zero));
    }
}
