/*
 * Bridges a Java org/spongycastle/operator/MacCalculator and the managed IMacCalculator in both
 * directions. Each instance validates its handle and holds a global reference to the Java object's
 * class. The AlgorithmIdentifier, Key and OutputStream getters and GetMac each resolve a method ID
 * against that reference on first use and cache it. Java output streams are presented as
 * System.IO.Stream, managed streams are presented to Java as output streams, and MAC bytes are
 * copied between Java and managed arrays. Dispose deletes the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator
{
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/operator/MacCalculator", DoNotGenerateAcw=true)]
	internal class IMacCalculatorInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IMacCalculator
	{
		/// <summary>
		/// Static peer description of the Java interface type, shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/MacCalculator", typeof (IMacCalculatorInvoker));

		/// <summary>
		/// Global reference to the object's concrete class. It is created in the constructor and
		/// deleted in Dispose.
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

		public static global::Org.Spongycastle.Operator.IMacCalculator? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement MacCalculator causes an
			// InvalidCastException before the base constructor stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.MacCalculator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero after the delete keeps a second Dispose from deleting the
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMacCalculatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is valid only in the current frame, so it is promoted to a
			// global reference and then released.
			IntPtr local_ref  = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getAlgorithmIdentifier;
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier is null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed implementation for the Java handle without taking ownership and
			// hands its AlgorithmIdentifier back as a local reference.
			global::Org.Spongycastle.Operator.IMacCalculator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}

		IntPtr id_getAlgorithmIdentifier;
		public global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			get {
				if (id_getAlgorithmIdentifier == IntPtr.Zero)
					id_getAlgorithmIdentifier = JNIEnv.GetMethodID (class_ref, "getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;");
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAlgorithmIdentifier), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getKey;
		static Delegate GetGetKeyHandler ()
		{
			// Lazily creates the callback delegate for getKey and keeps it in a static field.
			if (cb_getKey is null)
				cb_getKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
			return cb_getKey;
		}

		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed Key to Java as a new local reference. The incoming handle stays
			// owned by Java.
			global::Org.Spongycastle.Operator.IMacCalculator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Key);
		}

		IntPtr id_getKey;
		public global::Org.Spongycastle.Operator.GenericKey Key {
			get {
				// getKey is looked up once per instance, then served from the cached ID.
				if (id_getKey == IntPtr.Zero)
					id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Lorg/spongycastle/operator/GenericKey;");
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKey), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getOutputStream;
		static Delegate GetGetOutputStreamHandler ()
		{
			// Lazily creates the callback delegate for getOutputStream.
			if (cb_getOutputStream is null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
			return cb_getOutputStream;
		}

		static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.IMacCalculator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// OutputStreamAdapter wraps the managed Stream as a Java OutputStream, so Java writes
			// go to the managed stream.
			return OutputStreamAdapter.ToLocalJniHandle (__this.OutputStream);
		}

		IntPtr id_getOutputStream;
		public global::System.IO.Stream OutputStream {
			get {
				// The Java signature returns java/io/OutputStream. The Java stream is wrapped as a
				// System.IO.Stream below.
				if (id_getOutputStream == IntPtr.Zero)
					id_getOutputStream = JNIEnv.GetMethodID (class_ref, "getOutputStream", "()Ljava/io/OutputStream;");
				// OutputStreamInvoker takes ownership of the returned local reference and exposes
				// the Java stream as a System.IO.Stream.
				return OutputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getOutputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMac;
		static Delegate GetGetMacHandler ()
		{
			// Lazily creates the callback delegate for getMac.
			if (cb_getMac is null)
				cb_getMac = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMac);
			return cb_getMac;
		}

		static IntPtr n_GetMac (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.IMacCalculator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed MAC bytes are copied into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.GetMac ());
		}

		IntPtr id_getMac;
		public unsafe byte[]? GetMac ()
		{
			// Signature: takes no arguments and returns a Java byte[].
			if (id_getMac == IntPtr.Zero)
				id_getMac = JNIEnv.GetMethodID (class_ref, "getMac", "()[B");
			// The Java array is copied into a managed byte[], and its local reference is released
			// through TransferLocalRef.
			var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMac), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __rm;
		}

	}
}
