/*
 * Wraps the Java class org.spongycastle.tsp.TSPException as a managed exception, so C# can throw,
 * catch and inspect Java exceptions of that class. A static JniPeerMembers table, keyed by the
 * Java class name, resolves the constructors and the getter through JNI. The public constructors
 * build a new Java object and attach its handle to this peer. The protected constructor wraps a
 * Java object that already exists. UnderlyingException calls the Java getter, and its static
 * handler and callback send Java calls on a managed subclass to the C# override.
 */
using Android.Runtime;
using System;

namespace Org.Spongycastle.Tsp
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPException']"
    [global::Android.Runtime.Register("org/spongycastle/tsp/TSPException", DoNotGenerateAcw = true)]
    public class TSPException : global::Java.Lang.Exception
    {
        /// <summary>
        /// One table per type, used for the class handle, both constructors and
        /// getUnderlyingException, so the class name here must match the Java class exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/tsp/TSPException", typeof(TSPException));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this lets the runtime tell this binding type apart from a
        /// managed subclass when it dispatches the virtual Invoke calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this to wrap an existing Java object, and transfer says whether this
        /// peer takes over the given reference.
        /// </summary>
        protected TSPException(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPException']/constructor[@name='TSPException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe TSPException(string message)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so normally no Java object exists yet. A handle is
            // already set when this managed peer is being attached to a Java object built first,
            // and construction stops there.
            if (Handle != IntPtr.Zero)
                return;

            // A local reference to a Java string made from message, released in finally even if
            // the Java constructor throws.
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __arguments = stackalloc global::Java.Interop.JniArgumentValue[1];
                __arguments[0] = new global::Java.Interop.JniArgumentValue(native_message);
                // The signature string picks the one-argument Java constructor. SetHandle runs
                // before FinishCreateInstance, so for a managed subclass the Java constructor that
                // FinishCreateInstance runs already finds this peer. TransferLocalRef hands the
                // returned local reference to the peer.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __arguments);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPException']/constructor[@name='TSPException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe TSPException(string message, global::Java.Lang.Throwable e)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __arguments = stackalloc global::Java.Interop.JniArgumentValue[2];
                __arguments[0] = new global::Java.Interop.JniArgumentValue(native_message);
                // A null cause goes to Java as a null reference, not as an error.
                __arguments[1] = new global::Java.Interop.JniArgumentValue((e == null) ? IntPtr.Zero : e.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType(), __arguments);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Starts as null and is filled on the first call to GetGetUnderlyingExceptionHandler, then
        /// reused.
        /// </summary>
        static Delegate cb_getUnderlyingException;
#pragma warning disable 0169
        static Delegate GetGetUnderlyingExceptionHandler()
        {
            if (cb_getUnderlyingException == null)
                cb_getUnderlyingException = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUnderlyingException));
            return cb_getUnderlyingException;
        }

        /// <summary>
        /// Java enters here when it calls getUnderlyingException on a managed subclass.
        /// DoNotTransfer looks up the existing peer without taking native__this, and the result
        /// goes back as a new local reference.
        /// </summary>
        static IntPtr n_GetUnderlyingException(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TSPException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.UnderlyingException);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        public virtual unsafe global::Java.Lang.Exception UnderlyingException
        {
            [global::Android.Runtime.Register("getUnderlyingException", "()Ljava/lang/Exception;", "GetGetUnderlyingExceptionHandler")]
            get
            {
                // TransferLocalRef lets GetObject take over and release the returned local
                // reference, and a Java null comes back as null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(_members.InstanceMethods.InvokeVirtualObjectMethod("getUnderlyingException.()Ljava/lang/Exception;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591
    }
}
