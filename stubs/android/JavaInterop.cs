// Stand-in for the Android platform: the Java.Interop and Android.Runtime pieces that the Java
// bindings (016, 017) and the Android front-end (019) call. There is no Java VM here: a peer gets a
// handle of its own from a counter, calls into Java do nothing and return the default value.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public IntPtr Handle { get; }
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    public unsafe struct JniArgumentValue
    {
        public IntPtr Value;
        public JniArgumentValue(IntPtr value) { Value = value; }
        public JniArgumentValue(int value) { Value = (IntPtr)value; }
        public JniArgumentValue(long value) { Value = (IntPtr)value; }
        public JniArgumentValue(bool value) { Value = (IntPtr)(value ? 1 : 0); }
        public JniArgumentValue(JniObjectReference value) { Value = value.Handle; }
    }

    public sealed class JniPeerType
    {
        public JniObjectReference PeerReference { get; }
        public string Name { get; }
        internal JniPeerType(string name) { Name = name; PeerReference = new JniObjectReference(JniHandles.Next()); }
    }

    /// <summary>Handles stand for objects: a counter gives each a number, and a table maps it back.</summary>
    internal static class JniHandles
    {
        static long lastHandle;
        static readonly System.Collections.Concurrent.ConcurrentDictionary<IntPtr, object> objects = new System.Collections.Concurrent.ConcurrentDictionary<IntPtr, object>();
        internal static IntPtr Next() => (IntPtr)Interlocked.Increment(ref lastHandle);
        internal static IntPtr Add(object value)
        {
            if (value == null) return IntPtr.Zero;
            var handle = Next();
            objects[handle] = value;
            return handle;
        }
        internal static void Set(IntPtr handle, object value) { if (handle != IntPtr.Zero) objects[handle] = value; }
        internal static object Get(IntPtr handle) => handle != IntPtr.Zero && objects.TryGetValue(handle, out var value) ? value : null;
        internal static void Remove(IntPtr handle) => objects.TryRemove(handle, out _);
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniPeerType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields();
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniPeerType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed class JniInstanceMethods
        {
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => new JniObjectReference(JniHandles.Next());
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
        }

        public sealed class JniStaticMethods
        {
            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
        }

        public sealed class JniInstanceFields
        {
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => 0;
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => false;
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
            public void SetValue(string encodedMember, IJavaPeerable self, int value) { }
            public void SetValue(string encodedMember, IJavaPeerable self, bool value) { }
        }

        public sealed class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedMember) => default;
            public int GetInt32Value(string encodedMember) => 0;
            public bool GetBooleanValue(string encodedMember) => false;
            public string GetStringValue(string encodedMember) => null;
        }
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = null;
            if (implementor == null || !(implementor.Target is TImplementor existing))
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            else
            {
                impl = existing;
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is TImplementor impl)
            {
                remove(impl);
                if (empty(impl))
                {
                    unsetListener(impl);
                    implementor.Target = null;
                    impl.Dispose();
                }
            }
        }
    }

    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            for (int i = 0; i + 1 < mappings.Length; i += 2)
                if (mappings[i] == javaType) return mappings[i + 1];
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }
}

namespace Android.Runtime
{
    using Java.Interop;

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 16 }

    public interface IJavaObject : IDisposable, IJavaPeerable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class NamespaceMappingAttribute : Attribute
    {
        public string Java { get; set; }
        public string Managed { get; set; }
    }

    public struct JValue
    {
        public IntPtr Value;
        public JValue(IntPtr value) { Value = value; }
        public JValue(int value) { Value = (IntPtr)value; }
        public JValue(long value) { Value = (IntPtr)value; }
        public JValue(bool value) { Value = (IntPtr)(value ? 1 : 0); }
        public JValue(IJavaObject value) { Value = value?.Handle ?? IntPtr.Zero; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate comes back unwrapped, so a managed exception is not marshalled as it is by
        /// Xamarin.Android's wrapper.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>
    /// Without a VM, a Java string or array handle stands for the managed string or array it was
    /// made from; calls into Java do nothing.
    /// </summary>
    public static class JNIEnv
    {
        public static IntPtr Handle => IntPtr.Zero;
        public static IntPtr NewString(string text) => JniHandles.Add(text);
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JniHandles.Get(value) as string;
        public static IntPtr NewArray<T>(T[] array) => JniHandles.Add(array);
        public static T[] GetArray<T>(IntPtr array_ptr) => JniHandles.Get(array_ptr) as T[];
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => JniHandles.Get(array_ptr) as Array;
        public static void CopyArray<T>(T[] src, IntPtr dest) { if (JniHandles.Get(dest) is T[] d && src != null) Array.Copy(src, d, Math.Min(src.Length, d.Length)); }
        public static void CopyArray<T>(IntPtr src, T[] dest) { if (JniHandles.Get(src) is T[] s && dest != null) Array.Copy(s, dest, Math.Min(s.Length, dest.Length)); }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        /// <summary>
        /// Returns the same handle, unlike JNI, which makes a new reference, so deleting either one
        /// here releases nothing.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static IntPtr NewLocalRef(IntPtr jobject) => jobject;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        /// <summary>
        /// Always false, unlike JNI, where this reports whether the object is an instance of the
        /// class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;
        /// <summary>
        /// Gives the managed type's full name, not a Java class name.
        /// </summary>
        public static string GetClassNameFromInstance(IntPtr jobject) => JniHandles.Get(jobject)?.GetType().FullName;
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] parms) => JniHandles.Next();
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] parms) => JniHandles.Next();
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] parms) { }
    }
}

namespace Android.Runtime
{
    using System.Collections;
    using Java.Interop;

    /// <summary>Java collections handed across: a handle stands for the managed collection.</summary>
    public static class JavaCollection
    {
        public static ICollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as ICollection;
        public static IntPtr ToLocalJniHandle(ICollection items) => JniHandles.Add(items);
    }

    public static class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as ICollection<T>;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => JniHandles.Add(items);
    }

    public static class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as IList;
        public static IntPtr ToLocalJniHandle(IList items) => JniHandles.Add(items);
    }

    public static class JavaSet
    {
        public static ICollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as ICollection;
        public static IntPtr ToLocalJniHandle(ICollection items) => JniHandles.Add(items);
    }

    public static class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as IDictionary;
        public static IntPtr ToLocalJniHandle(IDictionary items) => JniHandles.Add(items);
    }

    public static class OutputStreamInvoker
    {
        public static System.IO.Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as System.IO.Stream;
    }

    public static class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(System.IO.Stream stream) => JniHandles.Add(stream);
    }
}

namespace Android.Runtime
{
    public static class Extensions
    {
        public static IntPtr ToLocalJniHandle(this IJavaObject value) => value?.Handle ?? IntPtr.Zero;
        /// <summary>
        /// A plain cast that gives null on a mismatch, unlike Xamarin.Android, where JavaCast
        /// throws InvalidCastException.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
    }
}
