/*
 * Lets managed code call a Java org.spongycastle.operator.OutputCompressor through JNI, and gives
 * Java static callbacks into a managed IOutputCompressor. The constructor checks the handle and
 * keeps a global reference to the object's runtime class. Each member looks up its Java method ID
 * against that class on first use and caches it in the instance. Dispose frees the class
 * reference, so no member may be called afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;


namespace Org.Spongycastle.Operator {
	[global::Android.Runtime.Register ("org/spongycastle/operator/OutputCompressor", DoNotGenerateAcw=true)]
	internal class IOutputCompressorInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IOutputCompressor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/OutputCompressor", typeof (IOutputCompressorInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public static global::Org.Spongycastle.Operator.IOutputCompressor? GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputCompressor> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, before the base constructor runs. A handle that
		/// is not an OutputCompressor therefore throws InvalidCastException before ownership of it
		/// is taken.
		/// </summary>
		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.OutputCompressor"));
			return handle;
		}


		/// <summary>
		/// Global reference to the wrapped object's concrete class. Method IDs are resolved against
		/// it, and it stays valid across JNI frames until Dispose deletes it.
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
			// Setting the field to zero after the delete stops a second Dispose from deleting the
			// same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOutputCompressorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that only lives in the current JNI frame.
			// It is promoted to a global reference, and the local one is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getAlgorithmIdentifier;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAlgorithmIdentifier));
			return cb_getAlgorithmIdentifier;
		}

		/// <summary>
		/// Called when Java invokes getAlgorithmIdentifier on a managed implementation. It looks up
		/// the managed object without taking the caller's reference and returns the result to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputCompressor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}
#pragma warning restore 0169

		IntPtr id_getAlgorithmIdentifier;
		public unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			get {
				// The method ID is looked up once per instance, on first access.
				if (id_getAlgorithmIdentifier == IntPtr.Zero)
					id_getAlgorithmIdentifier = JNIEnv.GetMethodID (class_ref, "getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;");
				// TransferLocalRef gives the returned local reference to the managed wrapper,
				// which then has to release it.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (JNIEnv.CallObjectMethod  (Handle, id_getAlgorithmIdentifier), JniHandleOwnership.TransferLocalRef)!;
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
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputCompressor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.GetOutputStream (p0));
		}
#pragma warning restore 0169

		IntPtr id_getOutputStream_Ljava_io_OutputStream_;

		public unsafe global::System.IO.Stream? GetOutputStream (global::System.IO.Stream? p0)
		{
			if (id_getOutputStream_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_getOutputStream_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "getOutputStream", "(Ljava/io/OutputStream;)Ljava/io/OutputStream;");
			// The .NET stream is passed to Java as an OutputStream local reference, which is
			// deleted after the call. The Java result comes back as a .NET Stream that owns its
			// reference.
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
