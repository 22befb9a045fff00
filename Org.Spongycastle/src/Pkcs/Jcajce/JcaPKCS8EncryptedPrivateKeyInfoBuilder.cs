/*
 * Wraps a Java builder class so managed code can construct it through JNI from a Java.Security
 * private key. One static peer-members table, built from the Java class name, backs everything
 * here. class_ref and ThresholdClass return that table's Java class handle, and ThresholdType
 * returns its managed type. The public constructor allocates the Java object and attaches it to
 * this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS8EncryptedPrivateKeyInfoBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/jcajce/JcaPKCS8EncryptedPrivateKeyInfoBuilder", DoNotGenerateAcw=true)]
	public class JcaPKCS8EncryptedPrivateKeyInfoBuilder : PKCS8EncryptedPrivateKeyInfoBuilder {
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java reference instead of creating a new Java object; transfer decides
		/// whether the wrapper takes ownership of that reference.
		/// </summary>
		protected JcaPKCS8EncryptedPrivateKeyInfoBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS8EncryptedPrivateKeyInfoBuilder']/constructor[@name='JcaPKCS8EncryptedPrivateKeyInfoBuilder' and count(parameter)=1 and parameter[1][@type='java.security.PrivateKey']]"
		[Register (".ctor", "(Ljava/security/PrivateKey;)V", "")]
		public unsafe JcaPKCS8EncryptedPrivateKeyInfoBuilder (global::Java.Security.IPrivateKey? privateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so returning here avoids
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null key becomes a null Java reference; a non-null key must be a Java.Lang.Object,
			// or the cast throws InvalidCastException.
			__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
			// The runtime type is passed so subclasses are handled; the returned reference is
			// adopted by SetHandle before FinishCreateInstance, which needs this wrapper's handle
			// to complete construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PrivateKey;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PrivateKey;)V", this, __args);
		}

		/// <summary>
		/// The single lookup table for the Java class and its constructor; every handle and type
		/// property above reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcaPKCS8EncryptedPrivateKeyInfoBuilder", typeof (JcaPKCS8EncryptedPrivateKeyInfoBuilder));
	}
}
