/*
 * Exposes the static methods of the Java helper JcaX500NameUtil, which read the issuer or subject
 * name of a java.security.cert.X509Certificate as an X500Name. Each name has a one-argument form
 * and a form that also takes an IX500NameStyle. All four build a JNI argument array, call the
 * static Java method through _members by name and signature, and wrap the result. Their Register
 * attributes name no callback, so Java never routes these calls back into managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX500NameUtil']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX500NameUtil", DoNotGenerateAcw=true)]
	public class JcaX500NameUtil : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX500NameUtil']/method[@name='getIssuer' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[Register ("getIssuer", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.X500.X500Name? GetIssuer (global::Java.Security.Cert.X509Certificate? certificate)
		{
			const string __id = "getIssuer.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null certificate is passed as Java null; the Java method decides how to handle
				// it.
				__args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				// StaticMethods calls the method on the Java class itself, so no instance handle
				// is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper lookup takes ownership of the returned local reference; a null Java
				// result yields null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX500NameUtil']/method[@name='getIssuer' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x500.X500NameStyle'] and parameter[2][@type='java.security.cert.X509Certificate']]"
		[Register ("getIssuer", "(Lorg/spongycastle/asn1/x500/X500NameStyle;Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.X500.X500Name? GetIssuer (global::Org.Spongycastle.Asn1.X500.IX500NameStyle? style, global::Java.Security.Cert.X509Certificate? certificate)
		{
			const string __id = "getIssuer.(Lorg/spongycastle/asn1/x500/X500NameStyle;Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The argument order has to match the signature: style first, then certificate.
				__args [0] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [1] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX500NameUtil']/method[@name='getSubject' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[Register ("getSubject", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.X500.X500Name? GetSubject (global::Java.Security.Cert.X509Certificate? certificate)
		{
			const string __id = "getSubject.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same single-argument marshaling as the one-argument GetIssuer; only the method
				// id differs.
				__args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX500NameUtil']/method[@name='getSubject' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x500.X500NameStyle'] and parameter[2][@type='java.security.cert.X509Certificate']]"
		[Register ("getSubject", "(Lorg/spongycastle/asn1/x500/X500NameStyle;Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.X500.X500Name? GetSubject (global::Org.Spongycastle.Asn1.X500.IX500NameStyle? style, global::Java.Security.Cert.X509Certificate? certificate)
		{
			const string __id = "getSubject.(Lorg/spongycastle/asn1/x500/X500NameStyle;Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/x500/X500Name;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same two-argument layout as GetIssuer with a style, again with style before
				// certificate.
				__args [0] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [1] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Member table shared by the static calls above and the constructor below.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX500NameUtil", typeof (JcaX500NameUtil));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class for the runtime's dispatch checks, as ThresholdType
		/// does for the managed type.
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
		protected JcaX500NameUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe JcaX500NameUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates a Java instance with the no-argument constructor, although the methods
				// above are static and do not need an instance.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
