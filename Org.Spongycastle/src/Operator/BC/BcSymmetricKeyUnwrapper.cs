/*
 * Gives C# a peer for the Java class org/spongycastle/operator/bc/BcSymmetricKeyUnwrapper with two
 * members, GenerateUnwrappedKey and SetSecureRandom, each reachable in both directions: the public
 * method calls into Java, and a cached handler plus an n_ callback let Java calls land in a
 * managed override. When the byte array argument is not null, it is copied between managed and
 * Java memory for the call and copied back afterwards, so changes the callee makes reach the
 * caller's array. SetSecureRandom returns an unwrapper object, so calls can be chained.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcSymmetricKeyUnwrapper']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcSymmetricKeyUnwrapper", DoNotGenerateAcw=true)]
	public class BcSymmetricKeyUnwrapper : global::Org.Spongycastle.Operator.SymmetricKeyUnwrapper {

		/// <summary>
		/// Table of JNI members for this class; both method signatures resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcSymmetricKeyUnwrapper", typeof (BcSymmetricKeyUnwrapper));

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
		/// Peer for a Java object that already exists.
		/// </summary>
		protected BcSymmetricKeyUnwrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
		static Delegate GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			// Built on first use and then reused; the Register attribute refers to this getter by
			// name.
			if (cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		static IntPtr n_GenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedKeyAlgorithm, IntPtr native_encryptedKey)
		{
			global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? encryptedKeyAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_encryptedKeyAlgorithm, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array, so the managed method
			// works on that copy.
			byte[] encryptedKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_encryptedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GenerateUnwrappedKey (encryptedKeyAlgorithm, encryptedKey));
			// Copies the managed array back into the Java array so edits made by the override
			// reach the Java caller; a null array skips this.
			if (encryptedKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (encryptedKey, native_encryptedKey);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcSymmetricKeyUnwrapper']/method[@name='generateUnwrappedKey' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("generateUnwrappedKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;", "GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public override unsafe global::Org.Spongycastle.Operator.GenericKey GenerateUnwrappedKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encryptedKeyAlgorithm, byte[] encryptedKey)
		{
			const string __id = "generateUnwrappedKey.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;";
			// NewArray creates a Java byte array holding the managed bytes, and the call below
			// works on that array.
			var native_encryptedKey = global::Android.Runtime.JNIEnv.NewArray (encryptedKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((encryptedKeyAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedKeyAlgorithm).Handle);
				__args [1] = new JniArgumentValue (native_encryptedKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned GenericKey wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws: writes any changes Java made to its array
				// back into encryptedKey, then frees the local reference; with a null encryptedKey
				// neither step runs.
				if (encryptedKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encryptedKey, encryptedKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedKey);
				}
			}
		}

		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			// Cached on first request, like the handler above.
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Entry point for calls from Java: resolves the peer, wraps the SecureRandom (which may be
		/// null) and calls the virtual SetSecureRandom so an override can answer.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.SecureRandom? random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			// The unwrapper returned by the managed method goes back to Java as a new local
			// reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcSymmetricKeyUnwrapper']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/bc/BcSymmetricKeyUnwrapper;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public unsafe virtual global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper SetSecureRandom (global::Java.Security.SecureRandom? random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/bc/BcSymmetricKeyUnwrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null random is sent as Java null; what Java does with it is decided there.
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The null-forgiving ! asserts that the Java method returns an object; GetObject
				// maps the returned reference to a managed BcSymmetricKeyUnwrapper peer for
				// chaining.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

	}
}
