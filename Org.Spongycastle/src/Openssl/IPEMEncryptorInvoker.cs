/*
 * Lets managed code call a Java object that implements the PEM encryptor interface through JNI.
 * The constructor first checks that the handle is an instance of that Java interface. It then
 * keeps a global reference to the object's concrete Java class. Each member looks up its Java
 * method ID on that class the first time it is used and keeps the ID on the instance. The static
 * n_ methods carry calls the other way: Java reaches them through delegates that the Get…Handler
 * methods build once, and they marshal the managed peer's result into a JNI handle. Dispose frees
 * the global class reference before base disposal.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Org.Spongycastle.Openssl {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.openssl']/interface[@name='PEMEncryptor']"
	[Register ("org/spongycastle/openssl/PEMEncryptor", DoNotGenerateAcw=true)]
	internal class IPEMEncryptorInvoker : global::Java.Lang.Object, IPEMEncryptor {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface, so
		/// method IDs resolve against the real implementation. It is owned by this instance and
		/// freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed peer for the handle. Transfer says whether the caller's JNI reference
		/// is taken over or only borrowed.
		/// </summary>
		public static new IPEMEncryptor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPEMEncryptor> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper is bound to it. The message names the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.openssl.PEMEncryptor"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose call skips DeleteGlobalRef
		/// instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPEMEncryptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is only valid once the base constructor has run. The class comes back as a
			// local reference, which is promoted to a global one so it outlives the current JNI
			// frame; the local one is then freed.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

		/// <summary>
		/// Shared by all instances and bound to the interface's Java name. Validate gets its class
		/// handle from here through java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/PEMEncryptor", typeof (IPEMEncryptorInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The delegate is static and built once. The method ID is per instance and stays zero
		/// until the first Algorithm read.
		/// </summary>
		static Delegate cb_getAlgorithm;
		IntPtr id_getAlgorithm;
		/// <summary>
		/// Entry point for Java. native__this is borrowed (DoNotTransfer), and the managed string
		/// is returned as a new Java string.
		/// </summary>
		static IntPtr n_GetAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Openssl.IPEMEncryptor __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Algorithm);
		}

		public string Algorithm {
			get {
				if (id_getAlgorithm == IntPtr.Zero)
					id_getAlgorithm = JNIEnv.GetMethodID (class_ref, "getAlgorithm", "()Ljava/lang/String;");
				// TransferLocalRef lets the conversion free the local string reference that the
				// call returned.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAlgorithm), JniHandleOwnership.TransferLocalRef);
			}
		}
		#pragma warning disable 0169

		/// <summary>
		/// Creates the wrapped delegate on the first request only, and returns the cached one after
		/// that.
		/// </summary>
		static Delegate GetGetAlgorithmHandler ()
		{
			if (cb_getAlgorithm == null)
				cb_getAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlgorithm);
			return cb_getAlgorithm;
		}

		static Delegate cb_encrypt_arrayB;
		IntPtr id_encrypt_arrayB;
		/// <summary>
		/// Builds a managed copy of the Java input, calls Encrypt, and returns the result as a new
		/// Java array. The input is then copied back into the Java array so changes Encrypt made to
		/// it reach the Java caller. This is skipped when the input is null.
		/// </summary>
		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Openssl.IPEMEncryptor __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		public unsafe byte[] Encrypt (byte[] p0)
		{
			if (id_encrypt_arrayB == IntPtr.Zero)
				id_encrypt_arrayB = JNIEnv.GetMethodID (class_ref, "encrypt", "([B)[B");
			// The Java method receives an array built from p0, not p0 itself. After the call its
			// contents are copied back into p0, so in-place changes reach the caller, and the
			// local reference is deleted. When p0 is null, neither step runs.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The returned Java array becomes a managed byte[], and its local reference is
			// released by the conversion.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_encrypt_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB == null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		static Delegate cb_getIV;
		IntPtr id_getIV;
		static IntPtr n_GetIV (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Openssl.IPEMEncryptor __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed peer's IV as a new Java byte array.
			return JNIEnv.NewArray (__this.GetIV ());
		}

		public byte[] GetIV ()
		{
			if (id_getIV == IntPtr.Zero)
				id_getIV = JNIEnv.GetMethodID (class_ref, "getIV", "()[B");
			// Calls Java getIV and converts the array it returns, releasing the local reference.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getIV), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same once-only delegate caching as the other handler methods.
		/// </summary>
		static Delegate GetGetIVHandler ()
		{
			if (cb_getIV == null)
				cb_getIV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIV);
			return cb_getIV;
		}

	}
}
