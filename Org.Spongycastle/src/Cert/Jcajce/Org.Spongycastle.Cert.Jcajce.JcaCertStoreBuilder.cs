/*
 * Binds the Java builder org/spongycastle/cert/jcajce/JcaCertStoreBuilder so managed code can
 * gather certificates and CRLs and then get a java.security.cert.CertStore from Java. Each public
 * method packs its argument into a JNI argument array, calls the Java method named by its
 * name-and-signature string, and wraps the returned reference. The adders and setters return a
 * JcaCertStoreBuilder, so calls can be chained, and Build returns the store. Each public method
 * has a cached delegate and a static n_ callback, through which Java can reach a managed override
 * of that method. Every lookup goes through the single _members table declared near the end of the
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaCertStoreBuilder", DoNotGenerateAcw=true)]
	public class JcaCertStoreBuilder : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='addCRL' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CRLHolder']]"
		[Register ("addCRL", "(Lorg/spongycastle/cert/X509CRLHolder;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetAddCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder AddCRL (global::Org.Spongycastle.Cert.X509CRLHolder? crl)
		{
			// The id is the Java method name, a dot, and then its JNI signature; _members uses it
			// to look up the Java method.
			const string __id = "addCRL.(Lorg/spongycastle/cert/X509CRLHolder;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null holder is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((crl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crl).Handle);
				// InvokeVirtualObjectMethod makes a normal virtual call when this object's type is
				// this binding, and a nonvirtual call otherwise. Because of this, a managed
				// override that calls base reaches the Java implementation instead of looping back
				// here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper lookup, which
				// takes ownership of it, so this method has nothing to release.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addCRL; it is created on the first
		/// request and reused after that.
		/// </summary>
		static Delegate? cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the name given in AddCRL's Register attribute. It
		/// uses the returned delegate to route Java calls of addCRL into managed code.
		/// </summary>
		static Delegate GetAddCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler ()
		{
			// Built once; JNINativeWrapper.CreateDelegate wraps the callback in the runtime's
			// exception handling for calls that arrive from Java.
			if (cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_ == null)
				cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCRL_Lorg_spongycastle_cert_X509CRLHolder_);
			return cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_;
		}

		/// <summary>
		/// Runs when Java calls addCRL on an object that has a managed peer. Both incoming
		/// references belong to the Java caller, so they are wrapped with DoNotTransfer and are not
		/// released here.
		/// </summary>
		static IntPtr n_AddCRL_Lorg_spongycastle_cert_X509CRLHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crl)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.X509CRLHolder? crl = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CRLHolder> (native_crl, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches a managed override if one exists; otherwise AddCRL calls
			// back into Java.
			var __ret = __this.AddCRL (crl);
			// The result goes back to Java as a new local reference, which the Java caller then
			// owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='addCRLs' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addCRLs", "(Lorg/spongycastle/util/Store;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetAddCRLs_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder AddCRLs (global::Org.Spongycastle.Util.IStore? crlStore)
		{
			const string __id = "addCRLs.(Lorg/spongycastle/util/Store;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The IStore interface is cast to Java.Lang.Object to read its JNI handle; a null
				// store becomes Java null.
				__args [0] = new JniArgumentValue ((crlStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crlStore).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same lazy delegate cache as for addCRL, here for addCRLs.
		/// </summary>
		static Delegate? cb_addCRLs_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		static Delegate GetAddCRLs_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addCRLs_Lorg_spongycastle_util_Store_ == null)
				cb_addCRLs_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCRLs_Lorg_spongycastle_util_Store_);
			return cb_addCRLs_Lorg_spongycastle_util_Store_;
		}

		static IntPtr n_AddCRLs_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crlStore)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming store reference is wrapped as an IStore without taking ownership of it.
			global::Org.Spongycastle.Util.IStore? crlStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_crlStore, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.AddCRLs (crlStore);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='addCertificate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[Register ("addCertificate", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetAddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder AddCertificate (global::Org.Spongycastle.Cert.X509CertificateHolder? cert)
		{
			const string __id = "addCertificate.(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero marshaling as AddCRL, here for a certificate holder.
				__args [0] = new JniArgumentValue ((cert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cert).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
		static Delegate GetAddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			if (cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_);
			return cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
		}

		static IntPtr n_AddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cert)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.X509CertificateHolder? cert = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_cert, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.AddCertificate (cert);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='addCertificates' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addCertificates", "(Lorg/spongycastle/util/Store;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetAddCertificates_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder AddCertificates (global::Org.Spongycastle.Util.IStore? certStore)
		{
			const string __id = "addCertificates.(Lorg/spongycastle/util/Store;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshaling as AddCRLs: the store's Java handle, or IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((certStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certStore).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_addCertificates_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		static Delegate GetAddCertificates_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addCertificates_Lorg_spongycastle_util_Store_ == null)
				cb_addCertificates_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCertificates_Lorg_spongycastle_util_Store_);
			return cb_addCertificates_Lorg_spongycastle_util_Store_;
		}

		static IntPtr n_AddCertificates_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certStore)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Util.IStore? certStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_certStore, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.AddCertificates (certStore);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Ljava/security/cert/CertStore;", "GetBuildHandler")]
		public virtual unsafe global::Java.Security.Cert.CertStore? Build ()
		{
			const string __id = "build.()Ljava/security/cert/CertStore;";
			try {
				// Build takes no arguments, so null replaces the argument array; the Java method
				// decides which store it returns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A null Java result comes back as null, which matches the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.CertStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Build ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder SetProvider (string? providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			// JNIEnv.NewString creates a Java string as a local reference; the finally block
			// deletes it after the call, whether the call returns or throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is converted to a managed string; the reference itself
			// stays with the caller.
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.SetProvider (providerName);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder SetProvider (global::Java.Security.Provider? provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This overload passes a Provider object instead of a name. Java tells the two
				// setProvider overloads apart by the signatures in their id strings.
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.SetProvider (provider);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStoreBuilder']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setType", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;", "GetSetType_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder SetType (string? type)
		{
			const string __id = "setType.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaCertStoreBuilder;";
			// Same string handling as SetProvider(string): the reference is created here and
			// deleted in the finally block.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		static Delegate? cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetType_Ljava_lang_String_Handler ()
		{
			if (cb_setType_Ljava_lang_String_ == null)
				cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetType_Ljava_lang_String_);
			return cb_setType_Ljava_lang_String_;
		}

		static IntPtr n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaCertStoreBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.SetType (type);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// _members is declared after the methods, but as a static readonly initializer it is set
		/// before any of them runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaCertStoreBuilder", typeof (JcaCertStoreBuilder));
		/// <summary>
		/// Exposes the JNI class handle for this binding; new hides the base class's member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object reach this class's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type. The
		/// runtime compares them with an object's actual type when it chooses how to dispatch a
		/// call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected JcaCertStoreBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe JcaCertStoreBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a peer is already attached, no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates a Java instance for this object's runtime type and binds its handle,
				// then finishes construction with the no-argument constructor. The handle has to
				// be set before the finishing call, because that call acts on this object.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
