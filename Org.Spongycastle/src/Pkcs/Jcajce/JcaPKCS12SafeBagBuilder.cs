/*
 * Wraps the Java org.spongycastle JcaPKCS12SafeBagBuilder for C# through JNI. There are three
 * public constructors: one for a certificate, one for a private key, and one for a private key
 * with an encryptor. Each sends its arguments as raw Java handles to the matching Java constructor
 * and attaches the resulting object to this instance. Creation follows one order: start the
 * instance, take over its local reference, then finish it. All JNI access goes through one static
 * peer-members object shared by every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.Jcajce {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS12SafeBagBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/jcajce/JcaPKCS12SafeBagBuilder", DoNotGenerateAcw=true)]
	public class JcaPKCS12SafeBagBuilder : global::Org.Spongycastle.Pkcs.PKCS12SafeBagBuilder {
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Shared, per-type link to the Java class; the constructors resolve their signatures
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcaPKCS12SafeBagBuilder", typeof (JcaPKCS12SafeBagBuilder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both report this binding's own Java class and managed
		/// type instead of the base builder's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java reference has to be wrapped; no new Java object is created
		/// here.
		/// </summary>
		protected JcaPKCS12SafeBagBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS12SafeBagBuilder']/constructor[@name='JcaPKCS12SafeBagBuilder' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
		public unsafe JcaPKCS12SafeBagBuilder (global::Java.Security.Cert.X509Certificate certificate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this instance.
			if (Handle != IntPtr.Zero)
				return;

			// Signature for the one-argument certificate overload; the private-key overloads use
			// their own strings.
			const string __id = "(Ljava/security/cert/X509Certificate;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The certificate is cast to Java.Lang.Object to read its Handle; null becomes
			// IntPtr.Zero, a Java null.
			__args [0] = new JniArgumentValue (certificate == null ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// TransferLocalRef hands the local reference returned by StartCreateInstance to this
			// object, so it is not released separately.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS12SafeBagBuilder']/constructor[@name='JcaPKCS12SafeBagBuilder' and count(parameter)=1 and parameter[1][@type='java.security.PrivateKey']]"
		[Register (".ctor", "(Ljava/security/PrivateKey;)V", "")]
		public unsafe JcaPKCS12SafeBagBuilder (global::Java.Security.IPrivateKey privateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same parameter count as the certificate overload; only this signature string tells
			// the two apart on the Java side.
			const string __id = "(Ljava/security/PrivateKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS12SafeBagBuilder']/constructor[@name='JcaPKCS12SafeBagBuilder' and count(parameter)=2 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='org.spongycastle.operator.OutputEncryptor']]"
		[Register (".ctor", "(Ljava/security/PrivateKey;Lorg/spongycastle/operator/OutputEncryptor;)V", "")]
		public unsafe JcaPKCS12SafeBagBuilder (global::Java.Security.IPrivateKey privateKey, global::Org.Spongycastle.Operator.IOutputEncryptor encryptor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two-argument signature; a different key or encryptor type here would not match the
			// Java constructor.
			const string __id = "(Ljava/security/PrivateKey;Lorg/spongycastle/operator/OutputEncryptor;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
			// Interface arguments are reached through their Java.Lang.Object implementation to get
			// the handle; a null encryptor is sent to Java as null.
			__args [1] = new JniArgumentValue (encryptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptor).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Takes ownership of the new reference before FinishCreateInstance runs with the same
			// signature and arguments.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

	}
}
