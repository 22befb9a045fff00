/*
 * Lets managed code use a Java org.spongycastle.operator.OutputEncryptor through JNI. Its
 * algorithm identifier, key and wrapping output stream are each read by calling the matching Java
 * method on the wrapped object. It also provides the static callbacks that let Java call into a
 * managed IOutputEncryptor. Method IDs are resolved on first use against the global class
 * reference made in the constructor and are cached per instance. The constructor must have run
 * before any member is used, and the class reference is released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;


namespace Org.Spongycastle.Operator {
	[global::Android.Runtime.Register ("org/spongycastle/operator/OutputEncryptor", DoNotGenerateAcw=true)]
	internal class IOutputEncryptorInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IOutputEncryptor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/OutputEncryptor", typeof (IOutputEncryptorInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public static global::Org.Spongycastle.Operator.IOutputEncryptor? GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against the OutputEncryptor interface before the base constructor
		/// stores it. Any other object throws InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.OutputEncryptor"));
			return handle;
		}


		/// <summary>
		/// Global reference to the object's runtime class, used for every GetMethodID lookup. It is
		/// created in the constructor and released in Dispose.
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
			// A zero class_ref means the reference is already gone, so calling Dispose again does
			// nothing here.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOutputEncryptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference would not outlive the current native frame, so it is
			// turned into a global reference and then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegates are created on first request and kept in static fields, so every instance
		/// shares one delegate per Java method.
		/// </summary>
		static Delegate? cb_getAlgorithmIdentifier;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAlgorithmIdentifier));
			return cb_getAlgorithmIdentifier;
		}

		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}
#pragma warning restore 0169

		IntPtr id_getAlgorithmIdentifier;
		public unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			get {
				if (id_getAlgorithmIdentifier == IntPtr.Zero)
					id_getAlgorithmIdentifier = JNIEnv.GetMethodID (class_ref, "getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;");
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (JNIEnv.CallObjectMethod  (Handle, id_getAlgorithmIdentifier), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getKey;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate Java uses to call getKey on a managed implementation, wrapping
		/// n_GetKey the first time and reusing it after that.
		/// </summary>
		static Delegate GetGetKeyHandler ()
		{
			if (cb_getKey == null)
				cb_getKey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetKey));
			return cb_getKey;
		}

		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the Java caller's reference to this object untouched. The key
			// is returned as a fresh local reference for Java to own.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Key);
		}
#pragma warning restore 0169

		IntPtr id_getKey;
		public unsafe global::Org.Spongycastle.Operator.GenericKey Key {
			get {
				// The lookup happens only while the cached ID is still zero, which is true on the
				// first read for each instance.
				if (id_getKey == IntPtr.Zero)
					id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Lorg/spongycastle/operator/GenericKey;");
				// The GenericKey wrapper takes over the local reference returned by getKey.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (JNIEnv.CallObjectMethod  (Handle, id_getKey), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getOutputStream_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetGetOutputStream_Ljava_io_OutputStream_Handler ()
		{
			if (cb_getOutputStream_Ljava_io_OutputStream_ == null)
				cb_getOutputStream_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetOutputStream_Ljava_io_OutputStream_));
			return cb_getOutputStream_Ljava_io_OutputStream_;
		}

		static IntPtr n_GetOutputStream_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java stream argument is wrapped as a .NET Stream without taking ownership. The
			// managed result is adapted back into a Java OutputStream local reference.
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.GetOutputStream (p0));
		}
#pragma warning restore 0169

		IntPtr id_getOutputStream_Ljava_io_OutputStream_;

		public unsafe global::System.IO.Stream? GetOutputStream (global::System.IO.Stream? p0)
		{
			if (id_getOutputStream_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_getOutputStream_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "getOutputStream", "(Ljava/io/OutputStream;)Ljava/io/OutputStream;");
			// The managed stream is exposed to Java as a temporary OutputStream reference and
			// deleted after the call. The stream Java returns is wrapped as a .NET Stream that
			// owns its reference.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			global::System.IO.Stream? __ret;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			__ret = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOutputStream_Ljava_io_OutputStream_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
		
	}
}
