/*
 * Wraps a Java version-1 certificate builder so managed code can create one from an issuer, a
 * serial, validity dates, a subject and a public key. Each constructor packs its six arguments as
 * JNI handles and creates the matching Java object. The two overloads take the names either as
 * X500Principal or as X500Name, and differ only in the JNI signature that picks the Java
 * constructor. All other behaviour comes from the base class X509v1CertificateBuilder.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v1CertificateBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509v1CertificateBuilder", DoNotGenerateAcw=true)]
	public class JcaX509v1CertificateBuilder : global::Org.Spongycastle.Cert.X509v1CertificateBuilder {
		/// <summary>
		/// Hides the parent's class_ref so lookups through this type get this class's Java class
		/// handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java builder without running a Java constructor; transfer decides who
		/// owns the reference.
		/// </summary>
		protected JcaX509v1CertificateBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared lookup table for this class; both constructors resolve their JNI signatures
		/// through it, so the class name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509v1CertificateBuilder", typeof (JcaX509v1CertificateBuilder));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v1CertificateBuilder']/constructor[@name='JcaX509v1CertificateBuilder' and count(parameter)=6 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='javax.security.auth.x500.X500Principal'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v1CertificateBuilder (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a Java object is already attached, for example when Java
			// constructed this object and is building its managed peer.
			if (Handle != IntPtr.Zero)
				return;
			// Six slots in signature order: issuer, serial, notBefore, notAfter, subject,
			// publicKey. Each null argument is sent as a zero handle, so the Java constructor sees
			// null in that position.
			var __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			// This signature selects the X500Principal constructor, and the same string must be
			// given to FinishCreateInstance below.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", this.GetType (), __args);
			// The wrapper takes ownership of the new local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v1CertificateBuilder']/constructor[@name='JcaX509v1CertificateBuilder' and count(parameter)=6 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[6][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaX509v1CertificateBuilder (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the principal constructor.
			if (Handle != IntPtr.Zero)
				return;
			// Same slot order as the principal overload; only the types of the issuer and subject
			// names differ.
			var __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			// Selects the X500Name constructor; it must match the string passed to
			// FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", this, __args);
		}

	}
}
