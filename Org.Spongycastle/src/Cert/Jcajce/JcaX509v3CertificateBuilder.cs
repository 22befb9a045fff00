/*
 * Binds a Java X.509 version 3 certificate builder subclass to managed code. It offers five
 * constructors that differ only in how the issuer, subject and validity times are given. The
 * issuer can be a Java certificate, a principal or an X500Name, and the times can be Dates or Time
 * values. Each constructor packs its six arguments in the order of its JNI signature, then creates
 * and binds the Java object through the shared _members table. CopyAndAddExtension is called out
 * to Java and also routed back in for calls that start in Java: the runtime fetches a cached
 * delegate through the handler named in its Register attribute, and that delegate reaches the
 * virtual managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509v3CertificateBuilder", DoNotGenerateAcw=true)]
	public class JcaX509v3CertificateBuilder : global::Org.Spongycastle.Cert.X509v3CertificateBuilder {
		/// <summary>
		/// The single per-class lookup table for the Java class, its constructors and its methods,
		/// shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509v3CertificateBuilder", typeof (JcaX509v3CertificateBuilder));

		/// <summary>
		/// Hides the parent builder's class_ref with this class's own Java class handle, so lookups
		/// here are not made against the parent class.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java builder reference without calling any Java constructor; transfer
		/// decides who owns that reference.
		/// </summary>
		protected JcaX509v3CertificateBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='java.security.cert.X509Certificate'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='javax.security.auth.x500.X500Principal'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v3CertificateBuilder (global::Java.Security.Cert.X509Certificate issuerCert, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this instance, the method returns at once so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The type list in this signature picks the Java overload that takes a certificate
			// issuer and a principal subject; changing a parameter type here without matching Java
			// leads to a failed method lookup.
			const string __id = "(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// Argument slots follow the signature order: issuer, serial, notBefore, notAfter,
			// subject, public key. Swapping two slots would hand Java an object of the wrong type.
			__args [0] = new JniArgumentValue ((issuerCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuerCert).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			// publicKey is an interface, so the explicit cast throws InvalidCastException unless
			// the implementing object derives from Java.Lang.Object.
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			// The Java object is created for the runtime type of this, and its local reference is
			// passed to SetHandle with TransferLocalRef before the Java constructor runs in
			// FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='java.security.cert.X509Certificate'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v3CertificateBuilder (global::Java.Security.Cert.X509Certificate issuerCert, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Differs from the previous overload only in that the subject is an X500Name rather
			// than a principal.
			const string __id = "(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuerCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuerCert).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='javax.security.auth.x500.X500Principal'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v3CertificateBuilder (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The issuer here is a principal instead of a certificate, so the issuer name must be
			// given directly and nothing is read from an issuer certificate on this side.
			if (Handle != IntPtr.Zero)
				return;

			// Both names are principals in this signature; it must stay distinct from the
			// certificate-issuer overload for the correct Java constructor to be chosen.
			const string __id = "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v3CertificateBuilder (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both issuer and subject are X500Name values here, with Dates for the validity
			// period.
			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='org.spongycastle.asn1.x509.Time'] and parameter[4][@type='org.spongycastle.asn1.x509.Time'] and parameter[5][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v3CertificateBuilder (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serial, global::Org.Spongycastle.Asn1.X509.Time notBefore, global::Org.Spongycastle.Asn1.X509.Time notAfter, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same name types as the previous overload, but the validity bounds are Time values
			// instead of Dates.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			// A null Time is sent as a null JNI reference, like every other object argument.
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Holds the delegate for Java-originated calls; it stays null until the handler first
		/// runs.
		/// </summary>
		static Delegate cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime when it binds a managed subclass; the delegate is created once and
		/// the same instance is returned on later calls.
		/// </summary>
		static Delegate GetCopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_Handler ()
		{
			if (cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_ == null)
				cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_CopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_);
			return cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_;
		}

		/// <summary>
		/// critical arrives as a plain bool and needs no conversion. oid and certificate are looked
		/// up with DoNotTransfer, so their references stay owned by the JNI caller. The managed
		/// override's result is then handed back to Java.
		/// </summary>
		static IntPtr n_CopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool critical, IntPtr native_certificate)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaX509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Cert.X509Certificate certificate = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (native_certificate, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Jcajce.JcaX509v3CertificateBuilder __ret = __this.CopyAndAddExtension (oid, critical, certificate);
			// The returned builder is converted to a new local reference for Java; a null result
			// becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/method[@name='copyAndAddExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='java.security.cert.X509Certificate']]"
		[Register ("copyAndAddExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLjava/security/cert/X509Certificate;)Lorg/spongycastle/cert/jcajce/JcaX509v3CertificateBuilder;", "GetCopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLjava_security_cert_X509Certificate_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509v3CertificateBuilder CopyAndAddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool critical, global::Java.Security.Cert.X509Certificate certificate)
		{
			// The method ID is looked up by name plus signature, so the return type in this string
			// must match Java too.
			const string __id = "copyAndAddExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLjava/security/cert/X509Certificate;)Lorg/spongycastle/cert/jcajce/JcaX509v3CertificateBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
			// The flag is passed by value as a JNI boolean, with no object reference.
			__args [1] = new JniArgumentValue (critical);
			__args [2] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
			// Virtual dispatch means a Java subclass override of copyAndAddExtension runs if one
			// exists.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives the returned reference to the wrapper that GetObject
			// produces, which is the managed wrapper for whichever builder Java returned.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
