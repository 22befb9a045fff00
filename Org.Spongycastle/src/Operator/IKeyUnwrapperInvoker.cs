/*
 * Wraps a Java org/spongycastle/operator/KeyUnwrapper as a managed IKeyUnwrapper and, in the other
 * direction, exposes a managed implementation to Java through static n_ callbacks. The constructor
 * validates the handle and keeps a global reference to the object's class. Both the
 * AlgorithmIdentifier getter and GenerateUnwrappedKey resolve their method IDs lazily against that
 * class. GenerateUnwrappedKey copies its byte array into a Java array for the call and copies it
 * back afterwards, so writes made by either side reach the caller's array. Dispose frees the class
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator
{
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/operator/KeyUnwrapper", DoNotGenerateAcw=true)]
	internal class IKeyUnwrapperInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IKeyUnwrapper
	{
		/// <summary>
		/// Static peer data for the Java interface type. Validate and the JniPeerMembers override
		/// both rely on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/KeyUnwrapper", typeof (IKeyUnwrapperInvoker));

		/// <summary>
		/// Per-instance global reference to the concrete Java class. It stays valid until Dispose
		/// deletes it.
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

		public static global::Org.Spongycastle.Operator.IKeyUnwrapper? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IKeyUnwrapper> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checks against the interface type rather than a concrete class, so any Java class
			// implementing KeyUnwrapper is accepted.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.KeyUnwrapper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeyUnwrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is freed once it has been promoted, so only the global one
			// remains owned by this instance.
			IntPtr local_ref  = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getAlgorithmIdentifier;
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			// Lazily creates the delegate Java uses to call the managed AlgorithmIdentifier
			// getter.
			if (cb_getAlgorithmIdentifier is null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed object behind the Java handle without taking ownership, then
			// returns its AlgorithmIdentifier to Java as a new local reference.
			global::Org.Spongycastle.Operator.IKeyUnwrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IKeyUnwrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}

		IntPtr id_getAlgorithmIdentifier;
		public global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			get {
				// The first read looks up getAlgorithmIdentifier on class_ref. Later reads reuse
				// the cached ID.
				if (id_getAlgorithmIdentifier == IntPtr.Zero)
					id_getAlgorithmIdentifier = JNIEnv.GetMethodID (class_ref, "getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;");
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAlgorithmIdentifier), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		static Delegate GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			// The cached delegate has the shape of the two-argument callback below: it receives
			// the identifier and the byte array handles.
			if (cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB is null)
				cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		static IntPtr n_GenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Spongycastle.Operator.IKeyUnwrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IKeyUnwrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. For example, a 16-byte Java
			// array becomes a 16-element byte[].
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateUnwrappedKey (p0, p1));
			// Writes any changes the managed implementation made to p1 back into the Java array,
			// so the Java caller sees them.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		IntPtr id_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		public unsafe global::Org.Spongycastle.Operator.GenericKey GenerateUnwrappedKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0, byte[]? p1)
		{
			if (id_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == IntPtr.Zero)
				id_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNIEnv.GetMethodID (class_ref, "generateUnwrappedKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;");
			// The Java array is a copy of p1. It exists only for the duration of this call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			var __rm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			// The copy-back and the release of the temporary Java array happen only when a managed
			// array was passed in.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rm!;
		}

	}
}
