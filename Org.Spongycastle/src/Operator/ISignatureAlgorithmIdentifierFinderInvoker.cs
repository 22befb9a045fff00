/*
 * Lets managed code call find on a Java
 * org.spongycastle.operator.SignatureAlgorithmIdentifierFinder, which maps a string to an
 * AlgorithmIdentifier. It also lets Java call find on a managed implementation. The string is
 * converted between .NET and Java forms on each call, and the returned identifier is wrapped as a
 * managed object. The constructor's global class reference is used for the method lookup and is
 * freed in Dispose.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;


namespace Org.Spongycastle.Operator {
	[global::Android.Runtime.Register ("org/spongycastle/operator/SignatureAlgorithmIdentifierFinder", DoNotGenerateAcw=true)]
	internal class ISignatureAlgorithmIdentifierFinderInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/SignatureAlgorithmIdentifierFinder", typeof (ISignatureAlgorithmIdentifierFinderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public static global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder? GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against the Java finder interface and throws InvalidCastException for
		/// any other object, before the base constructor takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.SignatureAlgorithmIdentifierFinder"));
			return handle;
		}


		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference only if it is still set, then clears it so a
			// later Dispose does nothing.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISignatureAlgorithmIdentifierFinderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps the object's runtime class as a global reference for method lookups and frees
			// the short-lived local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_find_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFind_Ljava_lang_String_Handler ()
		{
			if (cb_find_Ljava_lang_String_ == null)
				cb_find_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Find_Ljava_lang_String_));
			return cb_find_Ljava_lang_String_;
		}

		static IntPtr n_Find_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a .NET string while leaving the Java reference with its
			// caller. The identifier found is returned to Java as a new local reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Find (p0));
		}
#pragma warning restore 0169

		IntPtr id_find_Ljava_lang_String_;

		public unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier Find (string? p0)
		{
			// Looked up once per instance by name and signature, then reused on every later call.
			if (id_find_Ljava_lang_String_ == IntPtr.Zero)
				id_find_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "find", "(Ljava/lang/String;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;");
			// The .NET string is copied into a new Java string local reference, which is deleted
			// once find has returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __ret;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The returned identifier's local reference is handed to the managed wrapper, which
			// takes over releasing it.
			__ret = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (JNIEnv.CallObjectMethod  (Handle, id_find_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
		
	}
}
