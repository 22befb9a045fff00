/*
 * Binds a Java CRL builder subclass to managed code and adds two constructors, which take the
 * issuer either as a Java certificate or as an X.500 principal, together with a creation time.
 * Each constructor creates the Java object through the shared _members table and binds its handle
 * to this wrapper; all other builder operations come from the managed base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v2CRLBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509v2CRLBuilder", DoNotGenerateAcw=true)]
	public class JcaX509v2CRLBuilder : global::Org.Spongycastle.Cert.X509v2CRLBuilder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509v2CRLBuilder", typeof (JcaX509v2CRLBuilder));

		/// <summary>
		/// Declared new to hide the base builder's class_ref, so code in this class gets this Java
		/// class rather than the parent's.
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
		/// Used when an existing Java object is wrapped rather than created.
		/// </summary>
		protected JcaX509v2CRLBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v2CRLBuilder']/constructor[@name='JcaX509v2CRLBuilder' and count(parameter)=2 and parameter[1][@type='java.security.cert.X509Certificate'] and parameter[2][@type='java.util.Date']]"
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;Ljava/util/Date;)V", "")]
		public unsafe JcaX509v2CRLBuilder (global::Java.Security.Cert.X509Certificate issuerCert, global::Java.Util.Date now) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this instance, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/security/cert/X509Certificate;Ljava/util/Date;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null issuerCert or now is sent as a null JNI reference, and the Java constructor
			// decides what that means.
			__args [0] = new JniArgumentValue ((issuerCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuerCert).Handle);
			__args [1] = new JniArgumentValue ((now == null) ? IntPtr.Zero : ((global::Java.Lang.Object) now).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v2CRLBuilder']/constructor[@name='JcaX509v2CRLBuilder' and count(parameter)=2 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.util.Date']]"
		[Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/util/Date;)V", "")]
		public unsafe JcaX509v2CRLBuilder (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Util.Date now) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// This signature must match the Java constructor exactly, because it selects which of
			// the two overloads runs.
			const string __id = "(Ljavax/security/auth/x500/X500Principal;Ljava/util/Date;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((now == null) ? IntPtr.Zero : ((global::Java.Lang.Object) now).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
	}
}
