/*
 * Binds the Java class org.spongycastle.tsp.TSPIOException, which derives from
 * java.io.IOException, so I/O-flavoured time-stamp failures can cross between Java and C#. It has
 * the same shape as the general exception binding: a per-type JniPeerMembers table resolves every
 * JNI call by signature string. The public constructors create the Java object, and the protected
 * one adopts an existing reference. The UnderlyingException getter forwards to Java, and the
 * paired handler and callback route Java calls to a C# override in a subclass.
 */
using Android.Runtime;
using System;

namespace Org.Spongycastle.Tsp
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPIOException']"
    [global::Android.Runtime.Register("org/spongycastle/tsp/TSPIOException", DoNotGenerateAcw = true)]
    public class TSPIOException : global::Java.IO.IOException
    {
        /// <summary>
        /// Keyed by the Java class name. The constructor and getter lookups below depend on that
        /// name and on their signature strings matching the Java side.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/tsp/TSPIOException", typeof(TSPIOException));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, this lets the runtime see whether an instance is exactly this
        /// binding type or a managed subclass, which affects how the Invoke calls dispatch.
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
        /// This is the adoption path: the runtime passes a reference it already holds, and transfer
        /// decides whether this peer owns it.
        /// </summary>
        protected TSPIOException(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPIOException']/constructor[@name='TSPIOException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe TSPIOException(string message)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Base construction was given IntPtr.Zero, so a non-zero handle here means a Java
            // object was already tied to this peer and no second one is made.
            if (Handle != IntPtr.Zero)
                return;

            // Released in the finally block below, so the Java string does not leak when
            // StartCreateInstance or the Java constructor throws.
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __arguments = stackalloc global::Java.Interop.JniArgumentValue[1];
                __arguments[0] = new global::Java.Interop.JniArgumentValue(native_message);
                // This chooses the (String) constructor. The handle is set between Start and
                // Finish, so a subclass's Java constructor, run in FinishCreateInstance, already
                // sees this peer. TransferLocalRef passes the local reference to the peer.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __arguments);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPIOException']/constructor[@name='TSPIOException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe TSPIOException(string message, global::Java.Lang.Throwable e)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                global::Java.Interop.JniArgumentValue* __arguments = stackalloc global::Java.Interop.JniArgumentValue[2];
                __arguments[0] = new global::Java.Interop.JniArgumentValue(native_message);
                // A C# null cause becomes a Java null, so this constructor also accepts a missing
                // cause.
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
        /// This delegate is cached after its first creation, so later registrations reuse one
        /// instance.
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
        /// This is the callback Java reaches for an overridden getter. The peer is found without
        /// taking ownership of native__this, and the managed result is handed back as a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetUnderlyingException(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TSPIOException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.UnderlyingException);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        public virtual unsafe global::Java.Lang.Exception UnderlyingException
        {
            [global::Android.Runtime.Register("getUnderlyingException", "()Ljava/lang/Exception;", "GetGetUnderlyingExceptionHandler")]
            get
            {
                // The Java call yields a local reference that GetObject takes over through
                // TransferLocalRef, and a null result stays null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(_members.InstanceMethods.InvokeVirtualObjectMethod("getUnderlyingException.()Ljava/lang/Exception;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591
    }
}
