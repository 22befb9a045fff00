/*
 * Exposes a Java certificate-path object to managed code. It is built from an array of certificate
 * holders and can run arrays of validation rules against the path, return its certificates, or
 * report a count. Each public member turns its arguments into JNI handles, calls the Java method
 * through the shared _members table, and wraps the returned handle as a managed object. The paired
 * n_ methods, reached through lazily cached delegates, carry calls from Java into managed
 * overrides and convert handles the other way. Rule-set arrays are copied back after each call in
 * both directions, so element changes made on one side reach the other.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Path {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPath']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/path/CertPath", DoNotGenerateAcw=true)]
	public class CertPath : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name. Every method, the constructor and
		/// the class-handle properties resolve Java members through this one shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/path/CertPath", typeof (CertPath));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference or leaves it with the caller.
		/// </summary>
		protected CertPath (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of evaluate; it stays null until the handler
		/// below first runs, and is reused after that.
		/// </summary>
		static Delegate cb_evaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_;
#pragma warning disable 0169
		static Delegate GetEvaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_Handler ()
		{
			if (cb_evaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_ == null)
				cb_evaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Evaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_);
			return cb_evaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_;
		}

		/// <summary>
		/// Runs when Java calls evaluate on an object backed by a managed subclass. It finds the
		/// managed instance for native__this, turns the Java array into a managed array, calls the
		/// virtual Evaluate, and returns a new local handle to the result.
		/// </summary>
		static IntPtr n_Evaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ruleSet)
		{
			CertPath __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPath> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Path.ICertPathValidation[] ruleSet = (global::Org.Spongycastle.Cert.Path.ICertPathValidation[]) JNIEnv.GetArray (native_ruleSet, JniHandleOwnership.DoNotTransfer, typeof (global::Org.Spongycastle.Cert.Path.ICertPathValidation));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Evaluate (ruleSet));
			// Writes elements back into the Java array, so any the managed override replaced are
			// seen by the Java caller.
			if (ruleSet != null)
				JNIEnv.CopyArray (ruleSet, native_ruleSet);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPath']/method[@name='evaluate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.path.CertPathValidation[]']]"
		[Register ("evaluate", "([Lorg/spongycastle/cert/path/CertPathValidation;)Lorg/spongycastle/cert/path/CertPathValidationResult;", "GetEvaluate_arrayLorg_spongycastle_cert_path_CertPathValidation_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Path.CertPathValidationResult Evaluate (global::Org.Spongycastle.Cert.Path.ICertPathValidation[] ruleSet)
		{
			// Builds a Java array of the handles of ruleSet's elements. It must live through the
			// call, so it is freed only in the finally block.
			var __ruleSet = JNIEnv.NewArray (ruleSet);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__ruleSet);
				// Called virtually, so a Java-side override of evaluate runs. The result comes
				// back as a local reference, and TransferLocalRef hands that reference to the
				// wrapper that GetObject returns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("evaluate.([Lorg/spongycastle/cert/path/CertPathValidation;)Lorg/spongycastle/cert/path/CertPathValidationResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.CertPathValidationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws. It copies Java-side element changes into
				// the caller's array and frees the temporary Java array. With a null ruleSet,
				// neither step runs.
				if (ruleSet != null) {
					JNIEnv.CopyArray (__ruleSet, ruleSet);
					JNIEnv.DeleteLocalRef (__ruleSet);
				}
			}
		}

		static Delegate cb_getCertificates;
#pragma warning disable 0169
		static Delegate GetGetCertificatesHandler ()
		{
			if (cb_getCertificates == null)
				cb_getCertificates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCertificates);
			return cb_getCertificates;
		}

		static IntPtr n_GetCertificates (IntPtr jnienv, IntPtr native__this)
		{
			CertPath __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPath> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java array from the managed override's certificates and returns its
			// local handle to the Java caller.
			return JNIEnv.NewArray (__this.GetCertificates ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPath']/method[@name='getCertificates' and count(parameter)=0]"
		[Register ("getCertificates", "()[Lorg/spongycastle/cert/X509CertificateHolder;", "GetGetCertificatesHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509CertificateHolder[] GetCertificates ()
		{
			const string __id = "getCertificates.()[Lorg/spongycastle/cert/X509CertificateHolder;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Turns the returned Java array into a managed array of certificate holders;
			// TransferLocalRef lets the conversion release the array's local reference.
			return (global::Org.Spongycastle.Cert.X509CertificateHolder[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Cert.X509CertificateHolder));
		}

		static Delegate cb_length;
#pragma warning disable 0169
		static Delegate GetLengthHandler ()
		{
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Length);
			return cb_length;
		}

		static int n_Length (IntPtr jnienv, IntPtr native__this)
		{
			CertPath __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPath> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPath']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()I", "GetLengthHandler")]
		public virtual unsafe int Length ()
		{
			const string __id = "length.()I";
			// The int comes back as a JNI primitive, so no handle has to be wrapped or released.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		static Delegate cb_validate_arrayLorg_spongycastle_cert_path_CertPathValidation_;
#pragma warning disable 0169
		static Delegate GetValidate_arrayLorg_spongycastle_cert_path_CertPathValidation_Handler ()
		{
			if (cb_validate_arrayLorg_spongycastle_cert_path_CertPathValidation_ == null)
				cb_validate_arrayLorg_spongycastle_cert_path_CertPathValidation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Validate_arrayLorg_spongycastle_cert_path_CertPathValidation_);
			return cb_validate_arrayLorg_spongycastle_cert_path_CertPathValidation_;
		}

		static IntPtr n_Validate_arrayLorg_spongycastle_cert_path_CertPathValidation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ruleSet)
		{
			CertPath __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPath> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Path.ICertPathValidation[] ruleSet = (global::Org.Spongycastle.Cert.Path.ICertPathValidation[]) JNIEnv.GetArray (native_ruleSet, JniHandleOwnership.DoNotTransfer, typeof (global::Org.Spongycastle.Cert.Path.ICertPathValidation));
			// Works the same way as the evaluate callback, but dispatches to Validate.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Validate (ruleSet));
			if (ruleSet != null)
				JNIEnv.CopyArray (ruleSet, native_ruleSet);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPath']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.path.CertPathValidation[]']]"
		[Register ("validate", "([Lorg/spongycastle/cert/path/CertPathValidation;)Lorg/spongycastle/cert/path/CertPathValidationResult;", "GetValidate_arrayLorg_spongycastle_cert_path_CertPathValidation_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Path.CertPathValidationResult Validate (global::Org.Spongycastle.Cert.Path.ICertPathValidation[] ruleSet)
		{
			// Uses the same array handling as Evaluate: build a Java array now, then copy back and
			// free it in finally.
			var __ruleSet = JNIEnv.NewArray (ruleSet);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__ruleSet);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("validate.([Lorg/spongycastle/cert/path/CertPathValidation;)Lorg/spongycastle/cert/path/CertPathValidationResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.CertPathValidationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (ruleSet != null) {
					JNIEnv.CopyArray (__ruleSet, ruleSet);
					JNIEnv.DeleteLocalRef (__ruleSet);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPath']/constructor[@name='CertPath' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder[]']]"
		[Register (".ctor", "([Lorg/spongycastle/cert/X509CertificateHolder;)V", "")]
		public unsafe CertPath (global::Org.Spongycastle.Cert.X509CertificateHolder[] certificates)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when this wrapper was bound to a Java object before this
			// body ran. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			var __certificates = JNIEnv.NewArray (certificates);
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__certificates);
				// The handle is bound with SetHandle between StartCreateInstance and
				// FinishCreateInstance, so this wrapper owns the new Java object before
				// construction completes. Both steps receive the same argument array.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lorg/spongycastle/cert/X509CertificateHolder;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lorg/spongycastle/cert/X509CertificateHolder;)V", this, __args);
			} finally {
				// Copies any element changes the Java constructor made back into the caller's
				// array, then releases the temporary array even if construction threw.
				if (certificates != null) {
					JNIEnv.CopyArray (__certificates, certificates);
					JNIEnv.DeleteLocalRef (__certificates);
				}
			}
		}

	}
}
