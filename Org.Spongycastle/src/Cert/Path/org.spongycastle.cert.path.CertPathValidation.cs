/*
 * Connects managed code with Java objects implementing
 * org.spongycastle.cert.path.CertPathValidation, an interface that also brings the Memoable copy
 * and reset methods. The invoker checks and wraps a JNI handle, holds a global reference to the
 * object's class, and resolves each Java method ID from that class on its first call. Copy, Reset
 * and Validate pack their arguments into stack-allocated JNI values and call the Java method. The
 * matching static methods run the other direction: they wrap raw handles from Java and call the
 * managed implementation through delegates that are created once and cached.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Path
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cert.path']/interface[@name='CertPathValidation']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/path/CertPathValidation", "", "Org.Spongycastle.Cert.Path.ICertPathValidationInvoker")]
	public interface ICertPathValidation : global::Org.Spongycastle.Util.IMemoable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/interface[@name='CertPathValidation']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.path.CertPathValidationContext'] and parameter[2][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[global::Android.Runtime.Register ("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler:Org.Spongycastle.Cert.Path.ICertPathValidationInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Validate (global::Org.Spongycastle.Cert.Path.CertPathValidationContext p0, global::Org.Spongycastle.Cert.X509CertificateHolder p1);

	}

	/// <summary>
	/// Proxy for a Java CertPathValidation object that has no managed peer; no Java-side wrapper
	/// class is made for it.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/path/CertPathValidation", DoNotGenerateAcw=true)]
	internal class ICertPathValidationInvoker : global::Java.Lang.Object, ICertPathValidation {
		/// <summary>
		/// Names the Java interface type; Validate checks instances against that type's class
		/// reference.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/path/CertPathValidation", typeof (ICertPathValidationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the object's concrete class. Every method ID lookup uses it, and
		/// Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static ICertPathValidation? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICertPathValidation> (handle, transfer);
		}

		/// <summary>
		/// This check returns the caller's handle unchanged, so the transfer argument passed to the
		/// constructor decides who owns it. On failure, the message names the object's Java class
		/// rather than a managed type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new global::System.ArgumentException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to interface type 'org.spongycastle.cert.path.CertPathValidation'. The type passed in must derive from or implement 'org.spongycastle.cert.path.CertPathValidation'.");
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference and zeroes it, so repeated disposal does not delete
		/// it again. The base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Gets the object's class as a local reference, keeps a global copy in class_ref, and
		/// frees the local one.
		/// </summary>
		public ICertPathValidationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Java calling copy on a managed implementation. The this handle is wrapped without taking
		/// ownership, and the handle of the returned object goes back to Java.
		/// </summary>
		static IntPtr ICertPathValidationInvoker_Copy (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Path.ICertPathValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.ICertPathValidation> (native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Copy ();
			return global::Java.Lang.Object.GetHandle (__ret, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Static, so one delegate per marshal method serves all instances and stays reachable
		/// while Java may still call it.
		/// </summary>
		static Delegate? cb_copy;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Copy. On first request it builds the delegate in the
		/// PP_L shape: environment, target and a reference result.
		/// </summary>
		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) ICertPathValidationInvoker_Copy);
			return cb_copy;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because the ID comes from this object's class_ref; zero means it has
		/// not been resolved yet.
		/// </summary>
		IntPtr id_copy;
		[global::Android.Runtime.Register ("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler:Org.Spongycastle.Cert.Path.ICertPathValidationInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		public unsafe global::Org.Spongycastle.Util.IMemoable Copy ()
		{
			if (id_copy == IntPtr.Zero)
				id_copy = JNIEnv.GetMethodID (class_ref, "copy", "()Lorg/spongycastle/util/Memoable;");
			var __rm = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_copy);
			// The wrapper takes ownership of the returned local reference; the result is typed
			// only as IMemoable.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable> (__rm, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Java calling reset. The memo argument, which may be null, is wrapped without ownership
		/// and passed to the managed implementation.
		/// </summary>
		static void ICertPathValidationInvoker_Reset (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Cert.Path.ICertPathValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.ICertPathValidation> (native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Util.IMemoable? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Reset (p0);
		}

		static Delegate? cb_reset_Lorg_spongycastle_util_Memoable_;
#pragma warning disable 0169
		static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler ()
		{
			if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
				cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) ICertPathValidationInvoker_Reset);
			return cb_reset_Lorg_spongycastle_util_Memoable_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Reset call resolves reset on class_ref.
		/// </summary>
		IntPtr id_reset_Lorg_spongycastle_util_Memoable_;
		[global::Android.Runtime.Register ("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler:Org.Spongycastle.Cert.Path.ICertPathValidationInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		public unsafe void Reset (global::Org.Spongycastle.Util.IMemoable p0)
		{
			if (id_reset_Lorg_spongycastle_util_Memoable_ == IntPtr.Zero)
				id_reset_Lorg_spongycastle_util_Memoable_ = JNIEnv.GetMethodID (class_ref, "reset", "(Lorg/spongycastle/util/Memoable;)V");
			// A single argument slot; the JValue carries the Java handle of p0.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_reset_Lorg_spongycastle_util_Memoable_, __args);
		}

		/// <summary>
		/// Java calling validate. Both the context and the certificate holder are wrapped with
		/// DoNotTransfer, since those local references belong to the JNI call.
		/// </summary>
		static void ICertPathValidationInvoker_Validate (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Spongycastle.Cert.Path.ICertPathValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.ICertPathValidation> (native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Cert.Path.CertPathValidationContext? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.CertPathValidationContext> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.X509CertificateHolder? p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Validate (p0, p1);
		}

		static Delegate? cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPLL_V shape: environment, target, two references and no result.
		/// </summary>
		static Delegate GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			if (cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) ICertPathValidationInvoker_Validate);
			return cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
		}
#pragma warning restore 0169

		IntPtr id_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/interface[@name='CertPathValidation']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.path.CertPathValidationContext'] and parameter[2][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[global::Android.Runtime.Register ("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler:Org.Spongycastle.Cert.Path.ICertPathValidationInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		public unsafe void Validate (global::Org.Spongycastle.Cert.Path.CertPathValidationContext p0, global::Org.Spongycastle.Cert.X509CertificateHolder p1)
		{
			if (id_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ == IntPtr.Zero)
				id_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V");
			// Arguments go in the Java signature order: the validation context first, then the
			// certificate holder.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_, __args);
		}

	}
}
