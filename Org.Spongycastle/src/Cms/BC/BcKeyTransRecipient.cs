/*
 * Bridges an abstract Java key-transport recipient to managed code in both directions. A managed
 * subclass overrides GetRecipientOperator, and Java reaches that override through the handler
 * named in its Register attribute. That handler hands back a cached delegate to the static n_
 * method, which turns the raw JNI handles into managed objects, calls the override and returns the
 * result as a local JNI handle. For Java objects with no managed subclass, the internal invoker
 * type supplies a concrete override that calls the Java method instead. Both paths copy the byte
 * array back after the call, so changes made by the callee reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {
	/// <java-name>
	/// org/spongycastle/cms/bc/BcKeyTransRecipient
	/// </java-name>
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcKeyTransRecipient", DoNotGenerateAcw = true)]
	public abstract class BcKeyTransRecipient : global::Java.Lang.Object, global::Org.Spongycastle.Cms.IKeyTransRecipient {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKeyTransRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public abstract global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2);

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKeyTransRecipient", typeof (BcKeyTransRecipient));

		/// <summary>
		/// Caches the delegate built on the first request from the handler below; it is null until
		/// then.
		/// </summary>
		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this instance takes over the
		/// reference.
		/// </summary>
		protected BcKeyTransRecipient (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKeyTransRecipient']/constructor[@name='BcKeyTransRecipient' and count(parameter)=1 and parameter[1][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", "")]
		public unsafe BcKeyTransRecipient (global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter recipientKey) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this instance, no new one is created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null recipientKey reaches the Java constructor as a zero handle, that is, Java
			// null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((recipientKey == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) recipientKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", ((object) this).GetType (), __args);
			// Bound before FinishCreateInstance, so the Java constructor completes on an object
			// this instance already owns through TransferLocalRef.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", this, __args);
		}

		/// <summary>
		/// Returns the delegate Java uses to call GetRecipientOperator on a managed subclass,
		/// building it on the first call and reusing the cached one afterward.
		/// </summary>
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			// The cast fixes the native shape: the JNI environment, the target and three arguments
			// all as pointers, with a pointer result.
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// Runs when Java calls getRecipientOperator on an object backed by a managed subclass, and
		/// dispatches to that subclass's override of the abstract method.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer is used because the references belong to the Java caller, so these
			// lookups do not take ownership of them.
			global::Org.Spongycastle.Cms.BC.BcKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java bytes into a new managed array; the override works on this copy, not
			// on the Java array itself.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Org.Spongycastle.Cms.RecipientOperator __ret = __this.GetRecipientOperator (p0, p1, p2);
			// Converts the managed result to a local JNI reference, which is what the Java caller
			// receives.
			IntPtr __ret_ret = JNIEnv.ToLocalJniHandle (__ret);
			// Writes the managed copy back into the Java array, so changes the override made to p2
			// are seen by Java; this is skipped when no array came through.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret_ret;
		}

	}

	/// <summary>
	/// Concrete subclass registered to the same Java class, so a Java object of this abstract type
	/// can be wrapped as a managed object; its override calls into Java.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cms/bc/BcKeyTransRecipient", DoNotGenerateAcw = true)]
	internal class BcKeyTransRecipientInvoker : BcKeyTransRecipient {

			/// <summary>
			/// Keyed by the invoker type so member lookups are made for it, while still naming the
			/// same Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKeyTransRecipient", typeof (BcKeyTransRecipientInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		public BcKeyTransRecipientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKeyTransRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2)
		{
			// Java copy of p2, released in the finally block only when p2 is non-null.
			global::System.IntPtr local_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (local_p2);
				// Dispatches by the method name and JNI signature string to the Java
				// implementation of getRecipientOperator.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", this, __args);
				// TransferLocalRef lets the returned wrapper own and release the result's local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p2 != null) {
					// Copies back any change Java made to the array before freeing the local
					// reference; this runs even when the call throws.
					global::Android.Runtime.JNIEnv.CopyArray (local_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p2);
				}
			}
		}

	}
}
