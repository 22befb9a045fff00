/*
 * Wraps a Java object that implements org/spongycastle/operator/InputExpanderProvider so managed
 * code can call it through the IInputExpanderProvider interface, and also lets Java call back into
 * a managed implementation. The constructor checks the handle's type and keeps a global reference
 * to the object's runtime class. That class reference is the lookup target for the Get method ID,
 * which is resolved on first use and then cached. Get passes its AlgorithmIdentifier as a Java
 * reference and wraps the returned InputExpander. Dispose releases the class reference before the
 * base object is released.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator
{
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/operator/InputExpanderProvider", DoNotGenerateAcw=true)]
	internal class IInputExpanderProviderInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IInputExpanderProvider
	{
		/// <summary>
		/// Shared by every instance: it names the Java interface type, and java_class_ref reads
		/// that type's handle for the instance check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/InputExpanderProvider", typeof (IInputExpanderProviderInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class, not the interface. Method IDs
		/// are looked up against it, and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Org.Spongycastle.Operator.IInputExpanderProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputExpanderProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a handle whose object does not
		/// implement the interface fails with InvalidCastException and no peer is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.InputExpanderProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below make a repeated Dispose harmless, since the
			// global reference is deleted at most once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInputExpanderProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current JNI frame.
			// It is promoted to a global reference so it can be reused in later calls, and the
			// local one is then freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		/// <summary>
		/// Builds the Java-to-managed delegate once and stores it in a static field, so every
		/// registration reuses the same delegate.
		/// </summary>
		static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ is null)
				cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of both incoming handles with the Java caller. The
			// managed Get result is returned as a fresh local reference.
			global::Org.Spongycastle.Operator.IInputExpanderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputExpanderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (p0));
		}

		IntPtr id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		public unsafe global::Org.Spongycastle.Operator.IInputExpander Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0)
		{
			// Zero marks a method ID that has not been looked up yet. The first call resolves the
			// ID and later calls reuse it.
			if (id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == IntPtr.Zero)
				id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNIEnv.GetMethodID (class_ref, "get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/InputExpander;");
			JValue* __args = stackalloc JValue [1];
			// A null argument is passed to Java as a zero handle, which Java reads as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef gives the local reference returned by the call to the wrapper,
			// which is responsible for releasing it.
			var __rm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputExpander> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm!;
		}

	}
}
