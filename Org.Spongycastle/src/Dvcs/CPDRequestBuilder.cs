/*
 * Exposes a Java DVCS request builder class to .NET code, so managed callers can create it and
 * call its build method, which turns a byte array into a DVCSRequest. Calls flow two ways. Build
 * forwards managed calls into Java through the cached peer members. n_Build_arrayB is reached
 * through the handler named in Build's Register attribute, and it routes Java calls back into
 * managed code so that a managed subclass can override Build.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Dvcs
{
    [Register("org/spongycastle/dvcs/CPDRequestBuilder", DoNotGenerateAcw = true)]
    public class CPDRequestBuilder : DVCSRequestBuilder
    {
        /// <summary>
        /// Binds this type to the Java class by its JNI name, and the constructor and Build both
        /// resolve their Java calls through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/dvcs/CPDRequestBuilder", typeof(CPDRequestBuilder));

        static Delegate cb_build_arrayB;

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => class_ref;

        protected override global::System.Type ThresholdType => typeof(CPDRequestBuilder);

        protected CPDRequestBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe CPDRequestBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // A non-zero handle means a Java object is already attached to this peer, so no second
            // one is created.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // Takes over the new object's local reference before FinishCreateInstance runs, so the
            // peer already holds its handle when construction completes.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        static Delegate GetBuild_arrayBHandler()
        {
            // The delegate is built once and cached in the static field, so every later request
            // for the handler returns the same instance.
            if (cb_build_arrayB == null)
                cb_build_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Build_arrayB));
            return cb_build_arrayB;
        }

        static IntPtr n_Build_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_messageBytes)
        {
            // DoNotTransfer because the Java caller still owns native__this. The returned request
            // is turned into a fresh local handle for Java to receive.
            var builder = Java.Lang.Object.GetObject<CPDRequestBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var messageBytes = (byte[])JNIEnv.GetArray(native_messageBytes, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr result = JNIEnv.ToLocalJniHandle(builder.Build(messageBytes));
            // Copies the managed array back into the Java array, so changes made by a managed
            // Build override are seen by the Java caller.
            if (messageBytes != null)
                JNIEnv.CopyArray(messageBytes, native_messageBytes);
            return result;
        }

        [Register("build", "([B)Lorg/spongycastle/dvcs/DVCSRequest;", "GetBuild_arrayBHandler")]
        public virtual unsafe DVCSRequest Build(byte[] messageBytes)
        {
            const string id = "build.([B)Lorg/spongycastle/dvcs/DVCSRequest;";
            IntPtr native_messageBytes = JNIEnv.NewArray(messageBytes);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_messageBytes);
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
                return Java.Lang.Object.GetObject<DVCSRequest>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Copies any changes the Java method made back into the caller's array, then frees
                // the temporary Java array. Both steps sit in finally so they also run when the
                // call throws.
                if (messageBytes != null)
                {
                    JNIEnv.CopyArray(native_messageBytes, messageBytes);
                    JNIEnv.DeleteLocalRef(native_messageBytes);
                }
            }
        }
    }
}
