/*
 * Exposes a Java certificate-extension helper class to managed code by forwarding each call across
 * JNI to the Java object this instance wraps. On the managed-to-Java path, arguments become JNI
 * handles, the Java method is invoked by name and signature through the shared _members table, and
 * the returned Java object is wrapped as a managed peer. The reverse path runs through the static
 * n_ callbacks. When Java invokes one of these virtual methods on a managed subclass, the callback
 * rebuilds managed objects from the handles and calls the managed virtual method. Every instance
 * and static call here depends on _members for its Java class lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509ExtensionUtils", DoNotGenerateAcw=true)]
	public class JcaX509ExtensionUtils : global::Org.Spongycastle.Cert.X509ExtensionUtils {
		/// <summary>
		/// Hides the base class's class_ref so that a lookup through this type yields the Java
		/// class handle for this class, not for the parent X509ExtensionUtils.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every method and constructor lookup in this class goes through the returned table, so it
		/// must describe this Java class; returning the parent's members would resolve the JNI
		/// signatures below against the wrong class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base invocation machinery which Java class and
		/// managed type this binding corresponds to, so it can compare them with the actual runtime
		/// type of an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; transfer says
		/// whether this wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected JcaX509ExtensionUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One shared table per type, keyed by the JNI class name; the name must match the Java
		/// class exactly or every lookup done through it fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509ExtensionUtils", typeof (JcaX509ExtensionUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/constructor[@name='JcaX509ExtensionUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JcaX509ExtensionUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so a non-zero handle here means a Java object is
			// already attached (for example when Java itself created this instance and asked for a
			// managed peer), and creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;
			// StartCreateInstance obtains the new Java object for the "()V" signature and the
			// runtime type, which lets a managed subclass be matched to its own Java class.
			// SetHandle binds that object to this wrapper, and FinishCreateInstance completes
			// creation with the same signature and arguments. The signature strings in both calls
			// must match.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// TransferLocalRef makes the wrapper the owner of the local reference returned by the
			// start step, so it must not be released again here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/constructor[@name='JcaX509ExtensionUtils' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.DigestCalculator']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/DigestCalculator;)V", "")]
		public unsafe JcaX509ExtensionUtils (global::Org.Spongycastle.Operator.IDigestCalculator calculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the no-argument constructor: skip creation when a Java object
			// is already attached.
			if (Handle != IntPtr.Zero)
				return;
			// stackalloc keeps the argument array on the stack only for this call; its length must
			// equal the number of parameters in the JNI signature.
			var __args = stackalloc JniArgumentValue [1];
			// A null calculator is passed as a zero handle, so the Java constructor receives null;
			// any other value is cast to Java.Lang.Object to reach its Handle, so it must be
			// backed by such a peer.
			__args [0] = new JniArgumentValue ((calculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calculator).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/operator/DigestCalculator;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/operator/DigestCalculator;)V", this, __args);
		}

		/// <summary>
		/// Caches the marshalling delegate for the one-argument certificate overload so it is built
		/// once, on first request.
		/// </summary>
		static Delegate cb_createAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute of the matching method names this getter, which is how the
		/// runtime finds it; nothing calls it directly, hence the warning suppression around it. It
		/// builds the delegate on the first call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetCreateAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_Handler ()
		{
			if (cb_createAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_ == null)
				cb_createAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_);
			return cb_createAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_;
		}

		/// <summary>
		/// Entry point when Java calls createAuthorityKeyIdentifier(X509Certificate) on an object
		/// whose managed class overrides it. Both incoming handles are borrowed (DoNotTransfer)
		/// because JNI owns them for the call, and the managed result goes back as a new local
		/// reference for Java to consume.
		/// </summary>
		static IntPtr n_CreateAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cert)
		{
			// Looks up or wraps the managed peer for the receiving Java object; this is the
			// instance whose override should run.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ExtensionUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cert = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (native_cert, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the managed virtual method, so an override in a subclass is the
			// one that runs.
			return JNIEnv.ToLocalJniHandle (__this.CreateAuthorityKeyIdentifier (cert));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='createAuthorityKeyIdentifier' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[Register ("createAuthorityKeyIdentifier", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;", "GetCreateAuthorityKeyIdentifier_Ljava_security_cert_X509Certificate_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier CreateAuthorityKeyIdentifier (global::Java.Security.Cert.X509Certificate cert)
		{
			// The id joins the Java method name and its JNI signature with a dot; it must match
			// the Java method exactly or the lookup fails at call time.
			const string __id = "createAuthorityKeyIdentifier.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;";
			var __args = stackalloc JniArgumentValue [1];
			// A null certificate becomes a zero handle, so Java receives null.
			__args [0] = new JniArgumentValue ((cert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cert).Handle);
			// Virtual dispatch on the Java side, with this wrapper's Java object as the receiver.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result arrives as a local reference that the new managed peer takes ownership
			// of; a null Java result gives a null managed value.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the PublicKey overload, filled lazily by the getter below.
		/// </summary>
		static Delegate cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_;
#pragma warning disable 0169
		static Delegate GetCreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Handler ()
		{
			if (cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_ == null)
				cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateAuthorityKeyIdentifier_Ljava_security_PublicKey_);
			return cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed callback for the PublicKey overload; the key arrives as the IPublicKey
		/// interface rather than a concrete class.
		/// </summary>
		static IntPtr n_CreateAuthorityKeyIdentifier_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ExtensionUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var pubKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_pubKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAuthorityKeyIdentifier (pubKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='createAuthorityKeyIdentifier' and count(parameter)=1 and parameter[1][@type='java.security.PublicKey']]"
		[Register ("createAuthorityKeyIdentifier", "(Ljava/security/PublicKey;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;", "GetCreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier CreateAuthorityKeyIdentifier (global::Java.Security.IPublicKey pubKey)
		{
			// Shares its Java name with the certificate version; only the parameter type in the
			// signature tells them apart, "(Ljava/security/PublicKey;)" here versus
			// "(Ljava/security/cert/X509Certificate;)" above.
			const string __id = "createAuthorityKeyIdentifier.(Ljava/security/PublicKey;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((pubKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pubKey).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for the three-argument overload taking an X500Principal name and a serial; it uses
		/// the three-object delegate shape _JniMarshal_PPLLL_L instead of _JniMarshal_PPL_L.
		/// </summary>
		static Delegate cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_;
#pragma warning disable 0169
		static Delegate GetCreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_Handler ()
		{
			if (cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_ == null)
				cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_);
			return cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_;
		}

		/// <summary>
		/// Each of the three handles is wrapped on its own, so a null handle from Java yields a
		/// null managed argument that is passed on unchanged.
		/// </summary>
		static IntPtr n_CreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey, IntPtr native_name, IntPtr native_serial)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ExtensionUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var pubKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_pubKey, JniHandleOwnership.DoNotTransfer);
			var name = global::Java.Lang.Object.GetObject<global::Javax.Security.Auth.X500.X500Principal> (native_name, JniHandleOwnership.DoNotTransfer);
			var serial = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serial, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAuthorityKeyIdentifier (pubKey, name, serial));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='createAuthorityKeyIdentifier' and count(parameter)=3 and parameter[1][@type='java.security.PublicKey'] and parameter[2][@type='javax.security.auth.x500.X500Principal'] and parameter[3][@type='java.math.BigInteger']]"
		[Register ("createAuthorityKeyIdentifier", "(Ljava/security/PublicKey;Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;", "GetCreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Ljavax_security_auth_x500_X500Principal_Ljava_math_BigInteger_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier CreateAuthorityKeyIdentifier (global::Java.Security.IPublicKey pubKey, global::Javax.Security.Auth.X500.X500Principal name, global::Java.Math.BigInteger serial)
		{
			// The slots in __args must follow the signature order: public key, principal, then
			// serial.
			const string __id = "createAuthorityKeyIdentifier.(Ljava/security/PublicKey;Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((pubKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pubKey).Handle);
			// Each argument is null-checked separately. Passing a key, a null name and a serial
			// sends the handles (key, 0, serial), and the Java method sees null only for the name.
			__args [1] = new JniArgumentValue ((name == null) ? IntPtr.Zero : ((global::Java.Lang.Object) name).Handle);
			__args [2] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for the overload that takes a GeneralNames collection in place of an
		/// X500Principal; the two three-argument overloads share the Java name and differ only in
		/// the middle parameter type.
		/// </summary>
		static Delegate cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_;
#pragma warning disable 0169
		static Delegate GetCreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_Handler ()
		{
			if (cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_ == null)
				cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_);
			return cb_createAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_;
		}

		/// <summary>
		/// Java-to-managed callback for the GeneralNames overload, with the middle handle wrapped
		/// as a GeneralNames peer.
		/// </summary>
		static IntPtr n_CreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey, IntPtr native_generalNames, IntPtr native_serial)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ExtensionUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var pubKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_pubKey, JniHandleOwnership.DoNotTransfer);
			var generalNames = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.GeneralNames> (native_generalNames, JniHandleOwnership.DoNotTransfer);
			var serial = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serial, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAuthorityKeyIdentifier (pubKey, generalNames, serial));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='createAuthorityKeyIdentifier' and count(parameter)=3 and parameter[1][@type='java.security.PublicKey'] and parameter[2][@type='org.spongycastle.asn1.x509.GeneralNames'] and parameter[3][@type='java.math.BigInteger']]"
		[Register ("createAuthorityKeyIdentifier", "(Ljava/security/PublicKey;Lorg/spongycastle/asn1/x509/GeneralNames;Ljava/math/BigInteger;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;", "GetCreateAuthorityKeyIdentifier_Ljava_security_PublicKey_Lorg_spongycastle_asn1_x509_GeneralNames_Ljava_math_BigInteger_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier CreateAuthorityKeyIdentifier (global::Java.Security.IPublicKey pubKey, global::Org.Spongycastle.Asn1.X509.GeneralNames generalNames, global::Java.Math.BigInteger serial)
		{
			// Differs from the X500Principal id only in its second type, so swapping the two ids
			// would call the other Java overload or fail the lookup.
			const string __id = "createAuthorityKeyIdentifier.(Ljava/security/PublicKey;Lorg/spongycastle/asn1/x509/GeneralNames;Ljava/math/BigInteger;)Lorg/spongycastle/asn1/x509/AuthorityKeyIdentifier;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((pubKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pubKey).Handle);
			__args [1] = new JniArgumentValue ((generalNames == null) ? IntPtr.Zero : ((global::Java.Lang.Object) generalNames).Handle);
			__args [2] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AuthorityKeyIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for createSubjectKeyIdentifier.
		/// </summary>
		static Delegate cb_createSubjectKeyIdentifier_Ljava_security_PublicKey_;
#pragma warning disable 0169
		static Delegate GetCreateSubjectKeyIdentifier_Ljava_security_PublicKey_Handler ()
		{
			if (cb_createSubjectKeyIdentifier_Ljava_security_PublicKey_ == null)
				cb_createSubjectKeyIdentifier_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateSubjectKeyIdentifier_Ljava_security_PublicKey_);
			return cb_createSubjectKeyIdentifier_Ljava_security_PublicKey_;
		}

		/// <summary>
		/// Callback for Java calls into a managed override of createSubjectKeyIdentifier.
		/// </summary>
		static IntPtr n_CreateSubjectKeyIdentifier_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ExtensionUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateSubjectKeyIdentifier (publicKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='createSubjectKeyIdentifier' and count(parameter)=1 and parameter[1][@type='java.security.PublicKey']]"
		[Register ("createSubjectKeyIdentifier", "(Ljava/security/PublicKey;)Lorg/spongycastle/asn1/x509/SubjectKeyIdentifier;", "GetCreateSubjectKeyIdentifier_Ljava_security_PublicKey_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.SubjectKeyIdentifier CreateSubjectKeyIdentifier (global::Java.Security.IPublicKey publicKey)
		{
			// Returns a SubjectKeyIdentifier rather than an AuthorityKeyIdentifier, so both the id
			// and the wrapped result type differ from the overloads above.
			const string __id = "createSubjectKeyIdentifier.(Ljava/security/PublicKey;)Lorg/spongycastle/asn1/x509/SubjectKeyIdentifier;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectKeyIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the truncated variant, kept apart from the full subject key
		/// identifier cache because each Java method needs its own callback.
		/// </summary>
		static Delegate cb_createTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_;
#pragma warning disable 0169
		static Delegate GetCreateTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_Handler ()
		{
			if (cb_createTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_ == null)
				cb_createTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_);
			return cb_createTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_;
		}

		/// <summary>
		/// Callback for Java calls into a managed override of createTruncatedSubjectKeyIdentifier.
		/// </summary>
		static IntPtr n_CreateTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ExtensionUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTruncatedSubjectKeyIdentifier (publicKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='createTruncatedSubjectKeyIdentifier' and count(parameter)=1 and parameter[1][@type='java.security.PublicKey']]"
		[Register ("createTruncatedSubjectKeyIdentifier", "(Ljava/security/PublicKey;)Lorg/spongycastle/asn1/x509/SubjectKeyIdentifier;", "GetCreateTruncatedSubjectKeyIdentifier_Ljava_security_PublicKey_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.SubjectKeyIdentifier CreateTruncatedSubjectKeyIdentifier (global::Java.Security.IPublicKey publicKey)
		{
			// Same parameter and return types as createSubjectKeyIdentifier; only the Java method
			// name distinguishes the two ids.
			const string __id = "createTruncatedSubjectKeyIdentifier.(Ljava/security/PublicKey;)Lorg/spongycastle/asn1/x509/SubjectKeyIdentifier;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectKeyIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ExtensionUtils']/method[@name='parseExtensionValue' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("parseExtensionValue", "([B)Lorg/spongycastle/asn1/ASN1Primitive;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.ASN1Primitive ParseExtensionValue (byte[] encExtValue)
		{
			// Static, so the Register attribute names no connector and no callback exists, since
			// nothing can override it; "[B" in the signature is the JNI descriptor for byte[].
			const string __id = "parseExtensionValue.([B)Lorg/spongycastle/asn1/ASN1Primitive;";
			// Copies the managed bytes into a new Java byte[] held as a local reference; a 4-byte
			// input gives Java its own 4-element array, separate from encExtValue.
			IntPtr native_encExtValue = JNIEnv.NewArray (encExtValue);
			// The finally block copies the Java array back and releases it even when the Java call
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encExtValue);
				// StaticMethods is used because there is no receiver; the call goes to the class
				// itself.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When the input is null, the copy-back and release are skipped.
				if (encExtValue != null) {
					// Writes the Java array's contents back into encExtValue, so any change made
					// on the Java side appears in the caller's array.
					JNIEnv.CopyArray (native_encExtValue, encExtValue);
					// Frees the local reference from NewArray, so the Java array is no longer held
					// after the call.
					JNIEnv.DeleteLocalRef (native_encExtValue);
				}
			}
		}

	}
}
