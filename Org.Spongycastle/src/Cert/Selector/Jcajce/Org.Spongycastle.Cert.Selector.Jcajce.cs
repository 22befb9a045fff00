/*
 * Exposes three Java classes from the org.spongycastle.cert.selector.jcajce package to managed
 * code, each as a peer object that wraps a Java object handle. Every constructor and method packs
 * its arguments into JNI values, passing a null reference as a null Java handle and a byte array
 * as a Java array copy. It then invokes the Java member looked up through the class's shared
 * peer-members table and wraps the returned reference as a managed object. For the virtual
 * methods, a static callback named in the Register attribute routes calls made from Java back into
 * the managed method, so a managed subclass can override it. By their signatures, the converters
 * map a JDK X509CertSelector to an X509CertificateHolderSelector and back, and the holder selector
 * is built from a certificate or from issuer, serial number and subject key identifier.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Selector.Jcajce {
	/// <summary>
	/// DoNotGenerateAcw marks this as a binding of an existing Java class, so no new Java wrapper
	/// class is produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/selector/jcajce/JcaSelectorConverter", DoNotGenerateAcw=true)]
	public class JcaSelectorConverter : global::Java.Lang.Object {
		/// <summary>
		/// This table is keyed by the JNI class name and is shared by all instances; every method
		/// and constructor lookup below goes through it, so the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/selector/jcajce/JcaSelectorConverter", typeof (JcaSelectorConverter));

		/// <summary>
		/// Cached marshalling delegate for getCertificateHolderSelector, built on first request and
		/// then reused for every later registration.
		/// </summary>
		static Delegate cb_getCertificateHolderSelector_Ljava_security_cert_X509CertSelector_;
		/// <summary>
		/// Raw JNI handle of the Java class, for code in this assembly that needs the class
		/// reference itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes the base class resolve members against this Java class
		/// instead of its parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base runtime which Java class and managed type
		/// this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer decides whether
		/// this peer takes over the handle's reference.
		/// </summary>
		protected JcaSelectorConverter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JcaSelectorConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be attached when the object is being activated from the Java
			// side; creating a second Java object then would orphan the first.
			if (Handle != IntPtr.Zero)
				return;


				// Creation is split into start, set handle and finish. The handle is attached in
				// between, so the Java constructor runs against an object that already has its
				// managed peer registered.
				var __ret = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef lets the peer take over the local reference returned by the
				// start step and release it.
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			
		}

		/// <summary>
		/// The Register attribute on GetCertificateHolderSelector names this method. The runtime
		/// calls it when a managed subclass is registered, so Java calls reach the callback below.
		/// </summary>
		static Delegate GetGetCertificateHolderSelector_Ljava_security_cert_X509CertSelector_Handler ()
		{
			// Lazy creation: the delegate is built once and reused, so repeated registrations do
			// not allocate new wrappers.
			if (cb_getCertificateHolderSelector_Ljava_security_cert_X509CertSelector_ == null)
				cb_getCertificateHolderSelector_Ljava_security_cert_X509CertSelector_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCertificateHolderSelector_Ljava_security_cert_X509CertSelector_);
			return cb_getCertificateHolderSelector_Ljava_security_cert_X509CertSelector_;
		}

		/// <summary>
		/// Entry point for Java calls into the managed override. It wraps both JNI handles without
		/// taking ownership, because the references belong to the Java caller.
		/// </summary>
		static IntPtr n_GetCertificateHolderSelector_Ljava_security_cert_X509CertSelector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certSelector)
		{
			global::Org.Spongycastle.Cert.Selector.Jcajce.JcaSelectorConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.Jcajce.JcaSelectorConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Cert.X509CertSelector certSelector = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509CertSelector> (native_certSelector, JniHandleOwnership.DoNotTransfer);
			// The call goes through the virtual method, so an override runs. The result becomes a
			// fresh local reference that Java receives as the return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCertificateHolderSelector (certSelector));
			return __ret;
		}

		/// <summary>
		/// The third Register argument ties this method to its handler getter above. The JNI
		/// signature must match the Java method, or the lookup in the members table fails.
		/// </summary>
		[global::Android.Runtime.Register ("getCertificateHolderSelector", "(Ljava/security/cert/X509CertSelector;)Lorg/spongycastle/cert/selector/X509CertificateHolderSelector;", "GetGetCertificateHolderSelector_Ljava_security_cert_X509CertSelector_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector GetCertificateHolderSelector (global::Java.Security.Cert.X509CertSelector certSelector)
		{
			// The id combines the Java method name and its JNI signature; the members table uses
			// it as the lookup key.
			const string __id = "getCertificateHolderSelector.(Ljava/security/cert/X509CertSelector;)Lorg/spongycastle/cert/selector/X509CertificateHolderSelector;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument buffer lives on the stack only for this call. A null selector is
				// sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((certSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certSelector).Handle);
				// Virtual dispatch means a Java subclass's override of
				// getCertificateHolderSelector is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference as a managed selector and takes over the local
				// reference so it is released.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.selector.jcajce']/class[@name='JcaX509CertificateHolderSelector']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/selector/jcajce/JcaX509CertificateHolderSelector", DoNotGenerateAcw=true)]
	public class JcaX509CertificateHolderSelector : global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector {
		/// <summary>
		/// Lookup table for this subclass's Java class; the parent class uses its own table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/selector/jcajce/JcaX509CertificateHolderSelector", typeof (JcaX509CertificateHolderSelector));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java holder selector, for example one returned by the converters,
		/// without calling any Java constructor.
		/// </summary>
		protected JcaX509CertificateHolderSelector (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector.jcajce']/class[@name='JcaX509CertificateHolderSelector']/constructor[@name='JcaX509CertificateHolderSelector' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
		public unsafe JcaX509CertificateHolderSelector (global::Java.Security.Cert.X509Certificate certificate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when activation from Java has already supplied the handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null certificate is sent as a null Java reference, and the Java constructor
				// decides how to handle it.
				__args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);

				// The constructor signature string picks the one-argument Java overload. The same
				// string must be passed to the finish step below.
				var __ret = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;)V", this.GetType (), __args);
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector.jcajce']/class[@name='JcaX509CertificateHolderSelector']/constructor[@name='JcaX509CertificateHolderSelector' and count(parameter)=2 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger']]"
		[global::Android.Runtime.Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)V", "")]
		public unsafe JcaX509CertificateHolderSelector (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serialNumber) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Issuer and serial number are each sent as a null reference when absent; the
				// order matches the JNI signature.
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);

				var __ret = _members.InstanceMethods.StartCreateInstance ("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)V", this.GetType (), __args);
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector.jcajce']/class[@name='JcaX509CertificateHolderSelector']/constructor[@name='JcaX509CertificateHolderSelector' and count(parameter)=3 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;[B)V", "")]
		public unsafe JcaX509CertificateHolderSelector (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serialNumber, byte[] subjectKeyId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction, and with it the array marshalling below, when a handle is
			// already attached.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array. The Java constructor
			// receives that copy, not the managed array.
			IntPtr native_subjectKeyId = JNIEnv.NewArray (subjectKeyId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				// The array handle goes third to match the [B position in the signature.
				__args [2] = new JniArgumentValue (native_subjectKeyId);

				var __ret = _members.InstanceMethods.StartCreateInstance ("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;[B)V", this.GetType (), __args);
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;[B)V", this, __args);
			} finally {
			// Runs even if construction throws. When the array is null, nothing is copied back or
			// released.
			if (subjectKeyId != null) {
				// Any change the Java constructor made to its copy is written back to the caller's
				// array, and then the local reference to the copy is released.
				JNIEnv.CopyArray (native_subjectKeyId, subjectKeyId);
				JNIEnv.DeleteLocalRef (native_subjectKeyId);
			}
			}
		}

	}

	/// <summary>
	/// Bound Java class for the conversion from a holder selector to a JDK X509CertSelector, with a
	/// protected conversion step that subclasses can override.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/selector/jcajce/JcaX509CertSelectorConverter", DoNotGenerateAcw=true)]
	public class JcaX509CertSelectorConverter : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/selector/jcajce/JcaX509CertSelectorConverter", typeof (JcaX509CertSelectorConverter));

		/// <summary>
		/// One cached marshalling delegate per overridable method: doConversion and
		/// getCertSelector.
		/// </summary>
		static Delegate cb_doConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayB;
		static Delegate cb_getCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_;
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JcaX509CertSelectorConverter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JcaX509CertSelectorConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;


				var __ret = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			
		}

		/// <summary>
		/// Named by the Register attribute on DoConversion, so a managed subclass's DoConversion
		/// can be called from Java.
		/// </summary>
		static Delegate GetDoConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayBHandler ()
		{
			if (cb_doConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayB == null)
				cb_doConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_DoConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayB);
			return cb_doConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayB;
		}

		/// <summary>
		/// Java calls to doConversion enter here. The handles are wrapped without ownership, and
		/// the byte array is copied into a new managed array.
		/// </summary>
		static IntPtr n_DoConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_issuer, IntPtr native_serialNumber, IntPtr native_subjectKeyIdentifier)
		{
			global::Org.Spongycastle.Cert.Selector.Jcajce.JcaX509CertSelectorConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.Jcajce.JcaX509CertSelectorConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X500.X500Name issuer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (native_issuer, JniHandleOwnership.DoNotTransfer);
			global::Java.Math.BigInteger serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed copy of the Java array, so edits to it do not reach Java
			// until they are copied back below.
			byte[] subjectKeyIdentifier = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_subjectKeyIdentifier, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoConversion (issuer, serialNumber, subjectKeyIdentifier));
			// Copies any changes the override made to the managed bytes back into the caller's
			// Java array; a null array skips the copy.
			if (subjectKeyIdentifier != null)
				JNIEnv.CopyArray (subjectKeyIdentifier, native_subjectKeyIdentifier);
			return __ret;
		}

		/// <summary>
		/// Protected virtual, so only subclasses call or override it. Java code reaches overrides
		/// through the callback above.
		/// </summary>
		[global::Android.Runtime.Register ("doConversion", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)Ljava/security/cert/X509CertSelector;", "GetDoConversion_Lorg_spongycastle_asn1_x500_X500Name_Ljava_math_BigInteger_arrayBHandler")]
		protected virtual unsafe global::Java.Security.Cert.X509CertSelector DoConversion (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serialNumber, byte[] subjectKeyIdentifier)
		{
			const string __id = "doConversion.(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)Ljava/security/cert/X509CertSelector;";
			// The subject key identifier is copied into a new Java array for the call.
			IntPtr native_subjectKeyIdentifier = JNIEnv.NewArray (subjectKeyIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				__args [2] = new JniArgumentValue (native_subjectKeyIdentifier);

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509CertSelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// Runs after the call, even when it throws. It writes the Java side's changes back
			// into the managed array and then releases the array's local reference.
			if (subjectKeyIdentifier != null) {
				JNIEnv.CopyArray (native_subjectKeyIdentifier, subjectKeyIdentifier);
				JNIEnv.DeleteLocalRef (native_subjectKeyIdentifier);
			}
			}
		}

		/// <summary>
		/// Named by the Register attribute on GetCertSelector, so Java calls reach a managed
		/// subclass's override.
		/// </summary>
		static Delegate GetGetCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_Handler ()
		{
			if (cb_getCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_ == null)
				cb_getCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_);
			return cb_getCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_;
		}

		/// <summary>
		/// Callback for Java calls to getCertSelector. The holder selector handle is wrapped
		/// without taking ownership.
		/// </summary>
		static IntPtr n_GetCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holderSelector)
		{
			global::Org.Spongycastle.Cert.Selector.Jcajce.JcaX509CertSelectorConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.Jcajce.JcaX509CertSelectorConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector holderSelector = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (native_holderSelector, JniHandleOwnership.DoNotTransfer);
			// The returned selector becomes a new local reference for the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCertSelector (holderSelector));
			return __ret;
		}

		/// <summary>
		/// Virtual, so both a managed override and a Java-side override take part in dispatch.
		/// </summary>
		[global::Android.Runtime.Register ("getCertSelector", "(Lorg/spongycastle/cert/selector/X509CertificateHolderSelector;)Ljava/security/cert/X509CertSelector;", "GetGetCertSelector_Lorg_spongycastle_cert_selector_X509CertificateHolderSelector_Handler")]
		public virtual unsafe global::Java.Security.Cert.X509CertSelector GetCertSelector (global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector holderSelector)
		{
			const string __id = "getCertSelector.(Lorg/spongycastle/cert/selector/X509CertificateHolderSelector;)Ljava/security/cert/X509CertSelector;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null holder selector is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((holderSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) holderSelector).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference and wraps it as a JDK X509CertSelector
				// peer.
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509CertSelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
