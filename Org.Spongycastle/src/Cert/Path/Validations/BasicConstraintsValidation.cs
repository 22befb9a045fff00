/*
 * Exposes to managed code, through JNI, a Java certificate-path validation step that checks one
 * certificate against a path context. The two constructors create and bind the Java instance, and
 * the second passes an isMandatory flag to it. Validate, Copy and Reset forward to the Java
 * methods of the same names. Each n_ method is the reverse path that lets the Java side call a
 * managed override, through a delegate that the matching Get...Handler builds once and caches in a
 * static field.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Cert;
using Org.Spongycastle.Cert.Path;

namespace Org.Spongycastle.Cert.Path.Validations
{
	[Register ("org/spongycastle/cert/path/validations/BasicConstraintsValidation", DoNotGenerateAcw = true)]
	public class BasicConstraintsValidation : Java.Lang.Object, ICertPathValidation, Org.Spongycastle.Util.IMemoable
	{
		/// <summary>
		/// Shared by every instance: the class reference plus the method lookup cache used by the
		/// constructors, Copy, Reset and Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/path/validations/BasicConstraintsValidation", typeof (BasicConstraintsValidation));

		/// <summary>
		/// Each stays null until its Get...Handler is first called.
		/// </summary>
		static Delegate cb_copy;
		static Delegate cb_reset_Lorg_spongycastle_util_Memoable_;
		static Delegate cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;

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

		protected BasicConstraintsValidation (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BasicConstraintsValidation ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";

			// Skips creating a Java object when one was already bound before this body ran.
			if (Handle != IntPtr.Zero)
				return;

			// There are no arguments, so null is passed for the argument array; the wrapper is
			// bound to the new object between the two creation steps.
			var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		[Register (".ctor", "(Z)V", "")]
		public unsafe BasicConstraintsValidation (bool isMandatory)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Z)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// isMandatory is the only argument to the Java constructor; the constructor above
			// passes none.
			args [0] = new JniArgumentValue (isMandatory);
			var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, args);
		}

		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_Copy));
			return cb_copy;
		}

		static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<BasicConstraintsValidation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls Copy, which a subclass may override, and turns the result into a new local
			// reference for Java.
			return JNIEnv.ToLocalJniHandle (self.Copy ());
		}

		[Register ("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler")]
		public virtual unsafe Org.Spongycastle.Util.IMemoable Copy ()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("copy.()Lorg/spongycastle/util/Memoable;", this, null);
			// GetObject wraps the returned Memoable as IMemoable and takes over the returned local
			// reference.
			return Java.Lang.Object.GetObject<Org.Spongycastle.Util.IMemoable> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler ()
		{
			if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
				cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_Reset_Lorg_spongycastle_util_Memoable_));
			return cb_reset_Lorg_spongycastle_util_Memoable_;
		}

		static void n_Reset_Lorg_spongycastle_util_Memoable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			var self = Java.Lang.Object.GetObject<BasicConstraintsValidation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// other is looked up without taking over its reference, since the Java caller still
			// owns it.
			var other = Java.Lang.Object.GetObject<Org.Spongycastle.Util.IMemoable> (native_other, JniHandleOwnership.DoNotTransfer);
			self.Reset (other);
		}

		[Register ("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler")]
		public virtual unsafe void Reset (Org.Spongycastle.Util.IMemoable other)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// The Java object behind other is reached by casting to Java.Lang.Object. Any non-null
			// other must therefore be a Java-backed wrapper, or the cast throws.
			args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : ((Java.Lang.Object) other).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("reset.(Lorg/spongycastle/util/Memoable;)V", this, args);
		}

		static Delegate GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			if (cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_));
			return cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
		}

		static void n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_certificate)
		{
			var self = Java.Lang.Object.GetObject<BasicConstraintsValidation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Context and certificate are wrapped without taking over their references, and then
			// Validate, possibly a managed override, runs with them.
			var context = Java.Lang.Object.GetObject<CertPathValidationContext> (native_context, JniHandleOwnership.DoNotTransfer);
			var certificate = Java.Lang.Object.GetObject<X509CertificateHolder> (native_certificate, JniHandleOwnership.DoNotTransfer);
			self.Validate (context, certificate);
		}

		[Register ("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe void Validate (CertPathValidationContext context, X509CertificateHolder certificate)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			// A null context or certificate is sent to Java as a null reference.
			args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
			args [1] = new JniArgumentValue (certificate == null ? IntPtr.Zero : certificate.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("validate.(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", this, args);
		}
	}
}
