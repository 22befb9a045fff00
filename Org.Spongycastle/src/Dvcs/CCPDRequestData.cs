/*
 * Binds a Java DVCS request-data class to .NET and exposes its message imprint as a property.
 * Reading the property calls the Java virtual getMessageImprint through the shared peer-member
 * table. In the other direction, the registered handler routes Java calls to n_GetMessageImprint,
 * which finds the managed peer and returns its property as a new local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Dvcs {
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/dvcs/CCPDRequestData", DoNotGenerateAcw=true)]
    public class CCPDRequestData : global::Org.Spongycastle.Dvcs.DVCSRequestData {
        internal new static IntPtr class_ref {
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
        /// <summary>
        /// Wraps an existing Java object handle, and transfer decides whether this wrapper takes
        /// ownership of that reference.
        /// </summary>
        protected CCPDRequestData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static Delegate cb_getMessageImprint;
        static Delegate GetGetMessageImprintHandler ()
        {
            // Creates the delegate on first request and caches it, so later registrations reuse
            // the same instance.
            if (cb_getMessageImprint == null)
            cb_getMessageImprint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageImprint);
            return cb_getMessageImprint;
        }

        static IntPtr n_GetMessageImprint (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the incoming this reference owned by the Java caller.
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Dvcs.CCPDRequestData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageImprint);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/dvcs/CCPDRequestData", typeof (CCPDRequestData));
        public virtual unsafe global::Org.Spongycastle.Dvcs.MessageImprint MessageImprint {
            [global::Android.Runtime.Register ("getMessageImprint", "()Lorg/spongycastle/dvcs/MessageImprint;", "GetGetMessageImprintHandler")]
            get {
                // TransferLocalRef gives the returned local reference to the wrapper, which takes
                // over releasing it.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Dvcs.MessageImprint> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessageImprint.()Lorg/spongycastle/dvcs/MessageImprint;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
