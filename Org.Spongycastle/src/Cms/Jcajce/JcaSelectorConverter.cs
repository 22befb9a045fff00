/*
 * Exposes the Java class org.spongycastle.cms.jcajce.JcaSelectorConverter to .NET through JNI.
 * Each managed member looks up its Java counterpart in the shared _members table, packs its
 * arguments as JNI values, and wraps the returned reference as a managed peer. GetSignerId turns
 * an X509CertSelector into a SignerId by calling the Java method. When Java calls getSignerId on a
 * managed subclass, the handler named in the Register attribute routes the call through
 * n_GetSignerId back into the overridable GetSignerId.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSelectorConverter']"
	[Register ("org/spongycastle/cms/jcajce/JcaSelectorConverter", DoNotGenerateAcw=true)]
	public class JcaSelectorConverter : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the Java type, read from the shared member table rather than looked
		/// up again.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return Org.Spongycastle.Cms.Jcajce.JcaSelectorConverter._members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// binds to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The ownership flag says whether this peer takes over
		/// that reference or leaves it with the caller.
		/// </summary>
		protected JcaSelectorConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Caches the JNI class and method lookups for the Java class name; every member of this
		/// class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcaSelectorConverter", typeof (JcaSelectorConverter));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSelectorConverter']/constructor[@name='JcaSelectorConverter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JcaSelectorConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means a Java object already backs this instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than JcaSelectorConverter lets a managed
				// subclass get a Java instance of its own class. SetHandle then takes over the
				// returned local reference before FinishCreateInstance runs the no-argument Java
				// constructor.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_getSignerId_Ljava_security_cert_X509CertSelector_;
#pragma warning disable 0169
		static Delegate GetGetSignerId_Ljava_security_cert_X509CertSelector_Handler ()
		{
			// Creates the connector delegate on first request and reuses it afterwards.
			if (cb_getSignerId_Ljava_security_cert_X509CertSelector_ == null)
				cb_getSignerId_Ljava_security_cert_X509CertSelector_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSignerId_Ljava_security_cert_X509CertSelector_);
			return cb_getSignerId_Ljava_security_cert_X509CertSelector_;
		}

		static IntPtr n_GetSignerId_Ljava_security_cert_X509CertSelector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certSelector)
		{
			// Arguments arrive as JNI references the caller still owns, hence DoNotTransfer. The
			// SignerId from the virtual GetSignerId, possibly a subclass override, goes back to
			// Java as a new local reference.
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JcaSelectorConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var certSelector = global::Java.Lang.Object.GetObject<Java.Security.Cert.X509CertSelector> (native_certSelector, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSignerId (certSelector));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSelectorConverter']/method[@name='getSignerId' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509CertSelector']]"
		[Register ("getSignerId", "(Ljava/security/cert/X509CertSelector;)Lorg/spongycastle/cms/SignerId;", "GetGetSignerId_Ljava_security_cert_X509CertSelector_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerId GetSignerId (global::Java.Security.Cert.X509CertSelector certSelector)
		{
			const string __id = "getSignerId.(Ljava/security/cert/X509CertSelector;)Lorg/spongycastle/cms/SignerId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null selector becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((certSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certSelector).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the wrapper own the returned local reference; a zero
				// handle yields null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.SignerId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
