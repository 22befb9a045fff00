/*
 * Wraps the Java org.spongycastle JcaPKCS10CertificationRequestBuilder so C# code can create one
 * through JNI. Each public constructor chooses a Java constructor by its JNI signature, passes the
 * arguments' Java handles, and binds the new Java object to this managed instance. The builder's
 * own methods come from the base class. The static peer-members object is shared by every instance
 * and is the only route to the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.Jcajce {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequestBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequestBuilder", DoNotGenerateAcw=true)]
	public class JcaPKCS10CertificationRequestBuilder : global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder {
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs the Java class name with this managed type. It is built once per type and used by
		/// every constructor call and class-handle lookup here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequestBuilder", typeof (JcaPKCS10CertificationRequestBuilder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Overridden so runtime lookups use this class rather than the base builder's Java class.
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
		protected JcaPKCS10CertificationRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequestBuilder']/constructor[@name='JcaPKCS10CertificationRequestBuilder' and count(parameter)=2 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaPKCS10CertificationRequestBuilder (global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java peer exists, so a second Java object must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature that selects the X500Principal overload; it has to match the Java
			// constructor exactly.
			const string __id = "(Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument is sent as IntPtr.Zero, which Java receives as null; whether that is
			// accepted is up to the Java constructor.
			__args [0] = new JniArgumentValue (subject == null ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			// Passes the runtime type rather than the declared one, so a managed subclass is
			// created as its own type. SetHandle must run before FinishCreateInstance, so that
			// step works on an instance already bound to this object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequestBuilder']/constructor[@name='JcaPKCS10CertificationRequestBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[2][@type='java.security.PublicKey']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V", "")]
		public unsafe JcaPKCS10CertificationRequestBuilder (global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/security/PublicKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// X500Name is a bound class, so its Handle is read directly, without the cast the
			// interface argument needs.
			__args [0] = new JniArgumentValue (subject == null ? IntPtr.Zero : subject.Handle);
			__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

	}
}
