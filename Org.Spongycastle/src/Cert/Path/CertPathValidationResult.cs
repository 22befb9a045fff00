/*
 * Exposes a Java certificate-path validation result object to managed code through JNI. The
 * constructors create the Java instance and bind it to this wrapper, and the Cause, IsDetailed,
 * IsValid and UnhandledCriticalExtensionOIDs getters forward to the matching Java methods. All
 * calls go through one static peer-member table shared by every instance. Each n_ method is the
 * reverse path, letting the Java side reach a managed override of a getter. Its delegate is built
 * on demand by the matching Get...Handler method and cached in a static field.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Path
{
	[Register ("org/spongycastle/cert/path/CertPathValidationResult", DoNotGenerateAcw = true)]
	public class CertPathValidationResult : Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class reference and the cache of method lookups that every constructor
		/// and getter here uses, keyed by the JNI name and signature strings passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/path/CertPathValidationResult", typeof (CertPathValidationResult));

		/// <summary>
		/// Callback delegates, null until the matching Get...Handler first runs; once set they are
		/// reused for every later request.
		/// </summary>
		static Delegate cb_getCause;
		static Delegate cb_isDetailed;
		static Delegate cb_isValid;
		static Delegate cb_getUnhandledCriticalExtensionOIDs;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the
		/// wrapper whether it takes over the given reference.
		/// </summary>
		protected CertPathValidationResult (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lorg/spongycastle/cert/path/CertPathValidationContext;)V", "")]
		public unsafe CertPathValidationResult (CertPathValidationContext context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lorg/spongycastle/cert/path/CertPathValidationContext;)V";

			// A non-zero handle means a Java object was already bound before this body ran, so a
			// second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
			// Creation is split around SetHandle so the wrapper is bound to the new Java object
			// before construction finishes; SetHandle takes over the local reference the first
			// step returns.
			var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, args);
		}

		[Register (".ctor", "(Lorg/spongycastle/cert/path/CertPathValidationContext;IILorg/spongycastle/cert/path/CertPathValidationException;)V", "")]
		public unsafe CertPathValidationResult (CertPathValidationContext context, int certIndex, int ruleIndex, CertPathValidationException cause)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lorg/spongycastle/cert/path/CertPathValidationContext;IILorg/spongycastle/cert/path/CertPathValidationException;)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [4];
			args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
			args [1] = new JniArgumentValue (certIndex);
			args [2] = new JniArgumentValue (ruleIndex);
			// The cause is passed as a Java Throwable reference, or as a null reference when cause
			// is null.
			args [3] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((Java.Lang.Throwable) cause).Handle);
			var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, args);
		}

		[Register (".ctor", "(Lorg/spongycastle/cert/path/CertPathValidationContext;[I[I[Lorg/spongycastle/cert/path/CertPathValidationException;)V", "")]
		public unsafe CertPathValidationResult (CertPathValidationContext context, int[] certIndexes, int[] ruleIndexes, CertPathValidationException[] cause)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lorg/spongycastle/cert/path/CertPathValidationContext;[I[I[Lorg/spongycastle/cert/path/CertPathValidationException;)V";

			if (Handle != IntPtr.Zero)
				return;

			// The managed arrays are copied into new Java arrays, since the Java constructor can
			// only take Java array references.
			IntPtr nativeCertIndexes = JNIEnv.NewArray (certIndexes);
			IntPtr nativeRuleIndexes = JNIEnv.NewArray (ruleIndexes);
			IntPtr nativeCause = JNIEnv.NewArray<CertPathValidationException> (cause);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				args [1] = new JniArgumentValue (nativeCertIndexes);
				args [2] = new JniArgumentValue (nativeRuleIndexes);
				args [3] = new JniArgumentValue (nativeCause);
				var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Runs even if the constructor throws. Each Java array is copied back into the
				// caller's array, so changes made on the Java side are seen, and its local
				// reference is then freed. Null inputs are skipped.
				if (certIndexes != null) {
					JNIEnv.CopyArray (nativeCertIndexes, certIndexes);
					JNIEnv.DeleteLocalRef (nativeCertIndexes);
				}
				if (ruleIndexes != null) {
					JNIEnv.CopyArray (nativeRuleIndexes, ruleIndexes);
					JNIEnv.DeleteLocalRef (nativeRuleIndexes);
				}
				if (cause != null) {
					JNIEnv.CopyArray<CertPathValidationException> (nativeCause, cause);
					JNIEnv.DeleteLocalRef (nativeCause);
				}
			}
		}

		static Delegate GetGetCauseHandler ()
		{
			if (cb_getCause == null)
				cb_getCause = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetCause));
			return cb_getCause;
		}

		/// <summary>
		/// Entry point for calls from Java. It finds the managed wrapper for native__this without
		/// taking over that reference, reads Cause, which a subclass may override, and hands back a
		/// new local reference for Java.
		/// </summary>
		static IntPtr n_GetCause (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<CertPathValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Cause);
		}

		public virtual unsafe Java.Lang.Exception Cause {
			[Register ("getCause", "()Ljava/lang/Exception;", "GetGetCauseHandler")]
			get {
				// The returned local reference is taken over by the wrapper that GetObject
				// returns.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCause.()Ljava/lang/Exception;", this, null);
				return Java.Lang.Object.GetObject<Java.Lang.Exception> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsDetailedHandler ()
		{
			if (cb_isDetailed == null)
				cb_isDetailed = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsDetailed));
			return cb_isDetailed;
		}

		static bool n_IsDetailed (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<CertPathValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.IsDetailed;
		}

		public virtual unsafe bool IsDetailed {
			[Register ("isDetailed", "()Z", "GetIsDetailedHandler")]
			get {
				// Dispatched as a virtual Java call, so an override in a Java subclass of the
				// wrapped object is the one that runs.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDetailed.()Z", this, null);
			}
		}

		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsValid));
			return cb_isValid;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<CertPathValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.IsValid;
		}

		public virtual unsafe bool IsValid {
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isValid.()Z", this, null);
			}
		}

		static Delegate GetGetUnhandledCriticalExtensionOIDsHandler ()
		{
			if (cb_getUnhandledCriticalExtensionOIDs == null)
				cb_getUnhandledCriticalExtensionOIDs = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetUnhandledCriticalExtensionOIDs));
			return cb_getUnhandledCriticalExtensionOIDs;
		}

		static IntPtr n_GetUnhandledCriticalExtensionOIDs (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<CertPathValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed collection is converted into a Java Set reference so it can be returned
			// across JNI.
			return JavaSet.ToLocalJniHandle (self.UnhandledCriticalExtensionOIDs);
		}

		public virtual unsafe ICollection UnhandledCriticalExtensionOIDs {
			[Register ("getUnhandledCriticalExtensionOIDs", "()Ljava/util/Set;", "GetGetUnhandledCriticalExtensionOIDsHandler")]
			get {
				// The Java Set comes back wrapped as a managed ICollection that takes over the
				// local reference; its elements stay on the Java side.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUnhandledCriticalExtensionOIDs.()Ljava/util/Set;", this, null);
				return JavaSet.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
