/*
 * Lets C# create and read a Java exception for timestamp validation failures, which carries a
 * message and an integer failure code. Each constructor turns the managed string into a Java
 * string, runs the Java constructor through JNI, attaches the new object to this peer, and always
 * releases the temporary string reference. The failure code is read by a virtual call into Java. A
 * cached delegate lets Java reach a managed subclass's override of that getter, because Java
 * dispatch comes back through a native callback to the managed property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Tsp {
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/tsp/TSPValidationException", DoNotGenerateAcw=true)]
    public partial class TSPValidationException : global::Org.Spongycastle.Tsp.TSPException {

        /// <summary>
        /// Shared table of the Java class and its cached method IDs, used by both constructors and
        /// the getter.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/tsp/TSPValidationException", typeof (global::Org.Spongycastle.Tsp.TSPValidationException));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected TSPValidationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPValidationException']/constructor[@name='TSPValidationException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe TSPValidationException (string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already attached, as when Java threw this
            // exception and the runtime is wrapping it.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is a local reference made before the try, so the finally block can
            // free it whether or not construction throws.
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPValidationException']/constructor[@name='TSPValidationException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
        public unsafe TSPValidationException (string? message, int failureCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_message);
                // The code is passed through as a plain Java int, with no range check on the
                // managed side.
                __args [1] = new JniArgumentValue (failureCode);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        /// <summary>
        /// Built on first request and reused, so each later registration gets the same delegate.
        /// </summary>
        static Delegate cb_getFailureCode;
#pragma warning disable 0169
        static Delegate GetGetFailureCodeHandler ()
        {
            if (cb_getFailureCode == null)
                cb_getFailureCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFailureCode);
            return cb_getFailureCode;
        }

        /// <summary>
        /// Java calls this when it dispatches the getter to a managed override; it finds the
        /// existing managed peer for the Java object without taking ownership of the handle and
        /// returns the managed property's value.
        /// </summary>
        static int n_GetFailureCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TSPValidationException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FailureCode;
        }
#pragma warning restore 0169

        public virtual unsafe int FailureCode {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPValidationException']/method[@name='getFailureCode' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getFailureCode", "()I", "GetGetFailureCodeHandler")]
            get {
                const string __id = "getFailureCode.()I";
                try {
                    // The virtual call lets Java dispatch to an override; for a managed subclass
                    // that route ends in the native callback above.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

    }
}
