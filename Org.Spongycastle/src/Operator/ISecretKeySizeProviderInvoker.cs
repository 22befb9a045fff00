/*
 * Lets managed code ask a Java org.spongycastle.operator.SecretKeySizeProvider for a key size, and
 * lets Java ask a managed implementation. Two getKeySize overloads exist, one taking an
 * ASN1ObjectIdentifier and one taking an AlgorithmIdentifier. Java tells them apart only by JNI
 * signature, so each has its own cached method ID and its own callback delegate. Both return an
 * int directly, so no reference to the result has to be managed. The constructor sets up the
 * global class reference used for method lookups, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;


namespace Org.Spongycastle.Operator {
	[global::Android.Runtime.Register ("org/spongycastle/operator/SecretKeySizeProvider", DoNotGenerateAcw=true)]
	internal class ISecretKeySizeProviderInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.ISecretKeySizeProvider {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/SecretKeySizeProvider", typeof (ISecretKeySizeProviderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public static global::Org.Spongycastle.Operator.ISecretKeySizeProvider? GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.ISecretKeySizeProvider> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException when the handle's object does not implement
		/// SecretKeySizeProvider. Because it runs before the base constructor, a bad handle is
		/// never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.SecretKeySizeProvider"));
			return handle;
		}


		/// <summary>
		/// Global reference to the wrapped object's class. Both getKeySize method IDs are looked up
		/// against it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISecretKeySizeProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is only good for this frame, so a global
			// reference is kept and the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate that routes Java calls of the ASN1ObjectIdentifier
		/// overload to n_GetKeySize below.
		/// </summary>
		static Delegate? cb_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_));
			return cb_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		static int n_GetKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.ISecretKeySizeProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java argument without taking ownership, because the reference still
			// belongs to the Java caller.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int result crosses back to Java as is, with no handle conversion.
			return __this.GetKeySize (p0);
		}
#pragma warning restore 0169

		IntPtr id_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;

		public unsafe int GetKeySize (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? p0)
		{
			// The signature string picks the ASN1ObjectIdentifier overload. Without it,
			// GetMethodID could not tell the two getKeySize methods apart.
			if (id_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == IntPtr.Zero)
				id_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNIEnv.GetMethodID (class_ref, "getKeySize", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)I");
			JValue* __args = stackalloc JValue [1];
			// A null argument is passed as a zero handle, which Java sees as null. Otherwise the
			// object's existing handle is used, so no new local reference is made and none has to
			// be deleted.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_getKeySize_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_, __args);
			return __ret;
		}

		/// <summary>
		/// Separate static delegate cache for the AlgorithmIdentifier overload. It uses the same
		/// marshal shape as the other overload but calls a different native method.
		/// </summary>
		static Delegate? cb_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_));
			return cb_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		static int n_GetKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.ISecretKeySizeProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetKeySize (p0);
		}
#pragma warning restore 0169

		IntPtr id_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;

		public unsafe int GetKeySize (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0)
		{
			// This signature selects the AlgorithmIdentifier overload and caches its own method
			// ID, separate from the ASN1ObjectIdentifier one.
			if (id_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == IntPtr.Zero)
				id_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNIEnv.GetMethodID (class_ref, "getKeySize", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)I");
			JValue* __args = stackalloc JValue [1];
			// Uses the same null-to-zero rule as the other overload, borrowing the argument's
			// handle instead of creating a reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_getKeySize_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_, __args);
			return __ret;
		}
		
	}
}
