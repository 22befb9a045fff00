/*
 * Wraps the Java PEMKeyPair class, which pairs a SubjectPublicKeyInfo with a PrivateKeyInfo. The
 * public constructor creates the Java object from both parts. The PublicKeyInfo and PrivateKeyInfo
 * getters call the matching Java getters and wrap what they return. The n_ methods serve calls
 * from Java: they run on delegates cached by the handler methods named in the Register attributes,
 * and they read the managed properties so that managed overrides take effect. Method lookup goes
 * through the static _members table by name and JNI signature.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Openssl {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMKeyPair']"
	[global::Android.Runtime.Register ("org/spongycastle/openssl/PEMKeyPair", DoNotGenerateAcw=true)]
	public class PEMKeyPair : global::Java.Lang.Object {

		/// <summary>
		/// Starts with no handle (IntPtr.Zero) and creates the Java object in the body.
		/// </summary>
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)V", "")]
		public unsafe PEMKeyPair (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo, global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo privateKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached when the body runs, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments become null Java references; whether the Java constructor accepts
				// them is left to Java.
				__args [0] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
				__args [1] = new JniArgumentValue ((privateKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKeyInfo).Handle);
				// Passes the runtime type so a managed subclass is created for its own Java class.
				// The handle is bound by SetHandle, which takes over the local reference, between
				// StartCreateInstance and FinishCreateInstance. FinishCreateInstance reuses the
				// same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMKeyPair']/method[@name='getPrivateKeyInfo' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo PrivateKeyInfo {
			[Register ("getPrivateKeyInfo", "()Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;", "GetGetPrivateKeyInfoHandler")]
			get {
				const string __id = "getPrivateKeyInfo.()Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;";
				// The getter takes no arguments, so null is passed. Virtual dispatch honours
				// Java-side overrides.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPrivateKeyInfo;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetPrivateKeyInfo on first use and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetPrivateKeyInfoHandler ()
		{
			if (cb_getPrivateKeyInfo == null)
				cb_getPrivateKeyInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrivateKeyInfo);
			return cb_getPrivateKeyInfo;
		}

		/// <summary>
		/// Reads the property on the managed peer, so a managed override runs, and returns the
		/// result to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPrivateKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Openssl.PEMKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PEMKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo __ret = __this.PrivateKeyInfo;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMKeyPair']/method[@name='getPublicKeyInfo' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo PublicKeyInfo {
			[Register ("getPublicKeyInfo", "()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;", "GetGetPublicKeyInfoHandler")]
			get {
				const string __id = "getPublicKeyInfo.()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same ownership rule as PrivateKeyInfo: the returned local reference is taken
				// over by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPublicKeyInfo;
#pragma warning disable 0169
		/// <summary>
		/// Once-only delegate creation for n_GetPublicKeyInfo.
		/// </summary>
		static Delegate GetGetPublicKeyInfoHandler ()
		{
			if (cb_getPublicKeyInfo == null)
				cb_getPublicKeyInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicKeyInfo);
			return cb_getPublicKeyInfo;
		}

		/// <summary>
		/// Mirrors n_GetPrivateKeyInfo for the public part: the incoming reference is borrowed, and
		/// the result is handed back as a new local reference.
		/// </summary>
		static IntPtr n_GetPublicKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Openssl.PEMKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PEMKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo __ret = __this.PublicKeyInfo;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the Java class name and PEMKeyPair. The constructor and both getters find their
		/// Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/PEMKeyPair", typeof (PEMKeyPair));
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
		/// Wraps an existing Java PEMKeyPair reference without creating a new Java object. Transfer
		/// sets ownership.
		/// </summary>
		protected PEMKeyPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
