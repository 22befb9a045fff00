/*
 * Lets managed code call a Java org/spongycastle/operator/KeyWrapper through IKeyWrapper, and lets
 * Java call a managed IKeyWrapper through static n_ callbacks. Construction rejects handles that
 * do not implement the interface and stores a global reference to the object's class. The
 * AlgorithmIdentifier getter and GenerateWrappedKey look up their method IDs against that
 * reference on first use. GenerateWrappedKey returns the Java byte array as a managed copy.
 * Dispose deletes the class reference, then defers to the base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator
{
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/operator/KeyWrapper", DoNotGenerateAcw=true)]
	internal class IKeyWrapperInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IKeyWrapper
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/KeyWrapper", typeof (IKeyWrapperInvoker));

		/// <summary>
		/// Global reference to the object's runtime class, used for every method ID lookup. It is
		/// zero after Dispose.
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

		public static global::Org.Spongycastle.Operator.IKeyWrapper? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IKeyWrapper> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Before any peer exists, checks that the Java object implements KeyWrapper, and
			// throws InvalidCastException naming the object's actual class otherwise.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.KeyWrapper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarding on zero ensures the global reference is deleted only once, even if Dispose
			// runs again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeyWrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the temporary class reference to a global one so it stays usable beyond
			// this JNI frame.
			IntPtr local_ref  = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getAlgorithmIdentifier;
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			// Static, lazily built delegate used when Java calls getAlgorithmIdentifier on a
			// managed implementation.
			if (cb_getAlgorithmIdentifier is null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the Java caller's reference untouched. The managed result goes
			// back as a new local reference.
			global::Org.Spongycastle.Operator.IKeyWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}

		IntPtr id_getAlgorithmIdentifier;
		public global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			get {
				// The method ID is resolved on the first read and cached in the instance field.
				if (id_getAlgorithmIdentifier == IntPtr.Zero)
					id_getAlgorithmIdentifier = JNIEnv.GetMethodID (class_ref, "getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;");
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAlgorithmIdentifier), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		static Delegate GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler ()
		{
			// Builds the generateWrappedKey callback delegate once and reuses it afterwards.
			if (cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ is null)
				cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_);
			return cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		}

		static IntPtr n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Operator.IKeyWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Operator.GenericKey? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] result is copied into a new Java array, which is returned to the
			// Java caller.
			return JNIEnv.NewArray (__this.GenerateWrappedKey (p0));
		}

		IntPtr id_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		public unsafe byte[]? GenerateWrappedKey (global::Org.Spongycastle.Operator.GenericKey? p0)
		{
			// Signature: takes a GenericKey and returns a Java byte[].
			if (id_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ == IntPtr.Zero)
				id_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ = JNIEnv.GetMethodID (class_ref, "generateWrappedKey", "(Lorg/spongycastle/operator/GenericKey;)[B");
			JValue* __args = stackalloc JValue [1];
			// A null key is sent to Java as a zero handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// GetArray copies the returned Java array into a managed byte[] and, under
			// TransferLocalRef, takes over the local reference so it gets released.
			var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __rm;
		}

	}
}
