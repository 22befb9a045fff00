/*
 * Binds the Java class org.spongycastle.dvcs.DVCSRequestData to managed code. The constructor, the
 * protected data field and toASN1Structure all resolve through the shared _members table, keyed by
 * member name plus JNI signature. Managed calls to ToASN1Structure go out to Java as virtual
 * calls. Calls from Java come back in through n_ToASN1Structure, which Java reaches through the
 * handler named in the Register attribute, GetToASN1StructureHandler.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.Dvcs;

namespace Org.Spongycastle.Dvcs
{

    [global::Android.Runtime.Register ("org/spongycastle/dvcs/DVCSRequestData", DoNotGenerateAcw=true)]
    public abstract unsafe class DVCSRequestData : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/dvcs/DVCSRequestData", typeof (DVCSRequestData));

        internal static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// reference.
        /// </summary>
        protected DVCSRequestData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/dvcs/Data;)V", "")]
		protected DVCSRequestData (global::Org.Spongycastle.Asn1.Dvcs.Data data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists for this instance, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null data is passed to the Java constructor as a null reference, not as an error.
			__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			// GetType() is passed so a managed subclass gets a Java object of its own registered
			// type; SetHandle then owns the new local reference before FinishCreateInstance runs
			// the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/dvcs/Data;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/dvcs/Data;)V", this, __args);
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.dvcs']/class[@name='DVCSRequestData']/field[@name='data']"
		[Register ("data")]
        protected global::Org.Spongycastle.Asn1.Dvcs.Data Data {
			[Register ("data", "Lorg/spongycastle/asn1/dvcs/Data;", "")]
			get {
				const string __id = "data.Lorg/spongycastle/asn1/dvcs/Data;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the field's local reference to GetObject, which returns
				// the managed peer, or null when the field is null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Dvcs.Data> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("data", "Lorg/spongycastle/asn1/dvcs/Data;", "")]
			set {
				const string __id = "data.Lorg/spongycastle/asn1/dvcs/Data;";
				// The temporary local reference is released in the finally block, even when
				// SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
        }

        static Delegate cb_toASN1Structure;
        static Delegate GetToASN1StructureHandler ()
        {
            // The delegate is built on first request and cached, so later registrations reuse the
            // same instance.
            if (cb_toASN1Structure == null)
                cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
            return cb_toASN1Structure;
        }

        static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer: the this reference belongs to the JNI caller and must not be released
            // here.
            var __this = global::Java.Lang.Object.GetObject<DVCSRequestData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new local reference; a null result becomes
            // a null reference.
            return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
        }

        [Android.Runtime.RegisterAttribute ("toASN1Structure", "()Lorg/spongycastle/asn1/dvcs/Data;", "GetToASN1StructureHandler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Dvcs.Data ToASN1Structure ()
        {
            const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/dvcs/Data;";
            try {
                // Passes null arguments because the signature takes none; the virtual call
                // dispatches to the most-derived override.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Dvcs.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
