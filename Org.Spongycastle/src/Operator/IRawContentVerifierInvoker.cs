/*
 * Lets managed code call verify on a Java org.spongycastle.operator.RawContentVerifier through
 * JNI, and lets Java call verify on a managed implementation. Byte arrays are copied between
 * managed and Java memory in both directions around each call. Changes either side makes to the
 * arrays are therefore seen by the other. As with the other wrappers, the constructor keeps a
 * global class reference that Dispose frees.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;


namespace Org.Spongycastle.Operator {
	[global::Android.Runtime.Register ("org/spongycastle/operator/RawContentVerifier", DoNotGenerateAcw=true)]
	internal class IRawContentVerifierInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IRawContentVerifier {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/RawContentVerifier", typeof (IRawContentVerifierInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public static global::Org.Spongycastle.Operator.IRawContentVerifier? GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IRawContentVerifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.RawContentVerifier"));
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
			// Frees the global class reference taken in the constructor, then clears it so a
			// repeated Dispose does nothing.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRawContentVerifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the object's class to a global reference so later method lookups can still
			// use it after this frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_verify_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetVerify_arrayBarrayBHandler ()
		{
			if (cb_verify_arrayBarrayB == null)
				cb_verify_arrayBarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_Verify_arrayBarrayB));
			return cb_verify_arrayBarrayB;
		}

		static bool n_Verify_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IRawContentVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java array is copied into a new managed byte array, so the managed Verify works
			// on copies and not on the Java memory itself.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.Verify (p0, p1);
			// Writes any changes made by the managed Verify back into the Java arrays. For
			// example, if Verify set p0[0] to 7, the Java caller's array holds 7 at index 0
			// afterwards. A null array is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_verify_arrayBarrayB;

		public unsafe bool Verify (byte[]? p0, byte[]? p1)
		{
			if (id_verify_arrayBarrayB == IntPtr.Zero)
				id_verify_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "verify", "([B[B)Z");
			// Each managed array is copied into a new Java array passed as a local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_verify_arrayBarrayB, __args);
			// Java may have changed the arrays during verify, so their contents are copied back
			// into p0 and p1 before the local references are deleted. Both steps are skipped for a
			// null argument.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0); 
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1); 
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}
		
	}
}
