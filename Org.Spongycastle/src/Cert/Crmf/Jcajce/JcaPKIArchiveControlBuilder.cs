/*
 * Exposes a Java builder of PKI archive controls to C#, holding a private key together with a name
 * given in one of three forms. The constructors differ only in the type of the second argument.
 * The JNI signature each one passes selects the matching Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce {
	[global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/crmf/jcajce/JcaPKIArchiveControlBuilder", DoNotGenerateAcw=true)]
	public class JcaPKIArchiveControlBuilder : global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder {
		/// <summary>
		/// Binds this type to its Java class; each constructor resolves its Java counterpart by
		/// signature through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JcaPKIArchiveControlBuilder", typeof (JcaPKIArchiveControlBuilder));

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
		/// Wraps an existing Java object; transfer decides whether the wrapper owns the reference.
		/// </summary>
		protected JcaPKIArchiveControlBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Takes the name as a platform X500Principal.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/security/PrivateKey;Ljavax/security/auth/x500/X500Principal;)V", "")]
		public unsafe JcaPKIArchiveControlBuilder (global::Java.Security.IPrivateKey privateKey, global::Javax.Security.Auth.X500.X500Principal name)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means Java made the object first and only the managed
			// peer is attaching.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// privateKey must be a Java.Lang.Object, since the cast reads its handle; a null
				// key or name becomes a Java null.
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue ((name == null) ? IntPtr.Zero : ((global::Java.Lang.Object) name).Handle);
				// The handle is taken from StartCreateInstance before FinishCreateInstance runs
				// the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PrivateKey;Ljavax/security/auth/x500/X500Principal;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PrivateKey;Ljavax/security/auth/x500/X500Principal;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Takes the name as a library X500Name instead of a platform principal.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/security/PrivateKey;Lorg/spongycastle/asn1/x500/X500Name;)V", "")]
		public unsafe JcaPKIArchiveControlBuilder (global::Java.Security.IPrivateKey privateKey, global::Org.Spongycastle.Asn1.X500.X500Name name)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The argument order must follow the signature string, with the key first and then
				// the name.
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue ((name == null) ? IntPtr.Zero : ((global::Java.Lang.Object) name).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PrivateKey;Lorg/spongycastle/asn1/x500/X500Name;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PrivateKey;Lorg/spongycastle/asn1/x500/X500Name;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Takes the name as a GeneralName, which can carry forms of name other than a directory
		/// name.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/security/PrivateKey;Lorg/spongycastle/asn1/x509/GeneralName;)V", "")]
		public unsafe JcaPKIArchiveControlBuilder (global::Java.Security.IPrivateKey privateKey, global::Org.Spongycastle.Asn1.X509.GeneralName generalName)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue ((generalName == null) ? IntPtr.Zero : ((global::Java.Lang.Object) generalName).Handle);
				// The signature string names the GeneralName parameter; if it differed from the
				// constructor declared by the Java class, the lookup would fail.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PrivateKey;Lorg/spongycastle/asn1/x509/GeneralName;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PrivateKey;Lorg/spongycastle/asn1/x509/GeneralName;)V", this, __args);
			} finally {
			}
		}

	}
}
