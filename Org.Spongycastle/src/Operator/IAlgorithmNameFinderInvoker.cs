/*
 * Lets managed code call a Java object that is only known to implement the algorithm-name finder
 * interface. Construction checks the instance against that interface, then keeps a global
 * reference to the object's concrete class. That reference is both the threshold class and the
 * class on which method IDs are resolved. Each outbound call looks up its method ID once per
 * instance, passes its argument as a raw JNI value, and converts the result. The static handlers
 * and callbacks route Java calls on managed implementations back to GetAlgorithmName and
 * HasAlgorithmName, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.operator']/interface[@name='AlgorithmNameFinder']"
	[Register ("org/spongycastle/operator/AlgorithmNameFinder", DoNotGenerateAcw=true)]
	internal class IAlgorithmNameFinderInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IAlgorithmNameFinder {

		/// <summary>
		/// Member table for the interface type, used here to reach the interface's class handle and
		/// managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/AlgorithmNameFinder", typeof (IAlgorithmNameFinderInvoker));

		/// <summary>
		/// Handle of the interface type itself; within this class it is used only for the instance
		/// check in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns this instance's concrete-class reference, not the interface type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; it is set in the constructor and becomes zero
		/// after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Converts a raw handle to the interface type; transfer decides whether the reference is
		/// taken over.
		/// </summary>
		public static new IAlgorithmNameFinder? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IAlgorithmNameFinder> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong type is rejected
		/// before the wrapper stores it. The InvalidCastException names the object's actual Java
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.AlgorithmNameFinder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference must be freed explicitly. Setting it to zero afterwards
			// stops a repeated Dispose from deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAlgorithmNameFinderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid within the current JNI
			// call. It is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate created on first request and shared by the whole type, registered for the
		/// getAlgorithmName overload that takes an object identifier.
		/// </summary>
		static Delegate? cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		/// <summary>
		/// Runs when Java calls getAlgorithmName on a managed implementation. Neither reference is
		/// taken over, and the string result becomes a new Java string returned as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Operator.IAlgorithmNameFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IAlgorithmNameFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetAlgorithmName (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance and resolved on first use against the object's concrete
		/// class, so only the first call pays for the lookup.
		/// </summary>
		IntPtr id_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		public unsafe string GetAlgorithmName (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier p0)
		{
			if (id_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == IntPtr.Zero)
				id_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNIEnv.GetMethodID (class_ref, "getAlgorithmName", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// A null argument maps to a zero handle, which is Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// GetString takes over the returned local reference and frees it after copying the
			// text into a managed string.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Separate cached delegate for the overload that takes an algorithm identifier; the two
		/// overloads are told apart by their JNI signatures.
		/// </summary>
		static Delegate? cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Same route as the other name callback, but the argument is resolved as an algorithm
		/// identifier.
		/// </summary>
		static IntPtr n_GetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Operator.IAlgorithmNameFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IAlgorithmNameFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetAlgorithmName (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from the other overload's ID because a method ID belongs to a single
		/// name-and-signature pair.
		/// </summary>
		IntPtr id_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		public unsafe string GetAlgorithmName (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0)
		{
			if (id_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == IntPtr.Zero)
				id_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNIEnv.GetMethodID (class_ref, "getAlgorithmName", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Same pattern as the other overload: a virtual JNI call, then the text is copied into
			// a managed string and the local reference is released.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for hasAlgorithmName, created on first request.
		/// </summary>
		static Delegate? cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetHasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		/// <summary>
		/// Java-to-managed entry for hasAlgorithmName. The boolean goes straight back to Java, so
		/// no reference has to be created for the result.
		/// </summary>
		static bool n_HasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Operator.IAlgorithmNameFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IAlgorithmNameFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasAlgorithmName (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, resolved on first use like the name lookups.
		/// </summary>
		IntPtr id_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		public unsafe bool HasAlgorithmName (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier p0)
		{
			if (id_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == IntPtr.Zero)
				id_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNIEnv.GetMethodID (class_ref, "hasAlgorithmName", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallBooleanMethod returns the Java boolean directly as a managed bool, so there is
			// no local reference to release.
			return JNIEnv.CallBooleanMethod (Handle, id_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_, __args);
		}

	}

}
