/*
 * Exposes the Java class org/spongycastle/operator/jcajce/JcaContentSignerBuilder, which produces
 * a content signer for a named signature algorithm from a private key. The state lives in the Java
 * object. The constructor passes the algorithm name to Java, SetProvider and SetSecureRandom
 * return a builder, which lets calls chain, and Build turns a private key into an IContentSigner.
 * Every public method marshals its arguments to JNI handles, calls Java through the static
 * _members table and wraps the result. Each n_ callback does the reverse so Java can reach a
 * managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {

	/// <java-name>
	/// org/spongycastle/operator/jcajce/JcaContentSignerBuilder
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentSignerBuilder", DoNotGenerateAcw=true)]
	public class JcaContentSignerBuilder : global::Java.Lang.Object {
		/// <java-name>
		/// org/spongycastle/operator/jcajce/JcaContentSignerBuilder
		/// </java-name>
		internal static IntPtr class_ref {
			get {
				// Class handle taken from the cached member table.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets inherited Java.Lang.Object code find this class's methods through _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType by the runtime to tell whether an instance is exactly this
		/// wrapper or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java builder that already exists; transfer decides who owns the
		/// passed reference.
		/// </summary>
		protected JcaContentSignerBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per class caches the JNI class and method IDs, keyed by name and signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentSignerBuilder", typeof (JcaContentSignerBuilder));

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe JcaContentSignerBuilder (string signatureAlgorithm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, so no new one is constructed.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a Java string local reference from the managed algorithm name; it has to be
			// released after construction.
			IntPtr native_signatureAlgorithm = JNIEnv.NewString (signatureAlgorithm);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_signatureAlgorithm);
				// Picks the Java constructor taking one String; GetType() lets a managed subclass
				// get its own Java class.
				var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// Set before FinishCreateInstance, which needs this object's handle.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the Java string whether or not construction threw.
				JNIEnv.DeleteLocalRef (native_signatureAlgorithm);
			}
		}

		/// <summary>
		/// Callback delegate for Build, created on first request and reused afterwards.
		/// </summary>
		static Delegate cb_build_Ljava_security_PrivateKey_;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Build; the runtime calls it to connect Java calls to
		/// a managed override.
		/// </summary>
		static Delegate GetBuild_Ljava_security_PrivateKey_Handler ()
		{
			if (cb_build_Ljava_security_PrivateKey_ == null)
				cb_build_Ljava_security_PrivateKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Ljava_security_PrivateKey_);
			return cb_build_Ljava_security_PrivateKey_;
		}

		static IntPtr n_Build_Ljava_security_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key arrives wrapped as the IPrivateKey interface; DoNotTransfer leaves the
			// reference with the Java caller.
			global::Java.Security.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IContentSigner __ret = __this.Build (privateKey);
			// Returns a new local reference to Java; a null signer becomes a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[global::Android.Runtime.Register ("build", "(Ljava/security/PrivateKey;)Lorg/spongycastle/operator/ContentSigner;", "GetBuild_Ljava_security_PrivateKey_Handler")]
		public unsafe virtual global::Org.Spongycastle.Operator.IContentSigner Build (global::Java.Security.IPrivateKey privateKey)
		{
			const string __id = "build.(Ljava/security/PrivateKey;)Lorg/spongycastle/operator/ContentSigner;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null key is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// For a managed subclass this reaches the Java implementation directly, so an
				// override calling base does not loop back through n_.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and wraps it as an
				// IContentSigner; null stays null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentSigner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the String overload of SetProvider, built lazily.
		/// </summary>
		static Delegate cb_setProvider_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the caller's
			// reference.
			string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual SetProvider, so a managed override is used when present.
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __ret = __this.SetProvider (providerName);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder SetProvider (string providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;";
			// Local Java string for the provider name, freed in the finally block.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				// The signature in __id selects the String overload over the Provider one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps whatever builder Java returns, which is what lets these calls chain.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// Runs even when the Java call throws, so the string reference is always freed.
			JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Callback delegate for the Provider overload of SetProvider.
		/// </summary>
		static Delegate cb_setProvider_Ljava_security_Provider_;
		#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Provider reference without owning it.
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __ret = __this.SetProvider (provider);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder SetProvider (global::Java.Security.Provider provider)
		{
			// This signature picks the overload taking a Provider object instead of a provider
			// name.
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is passed to Java as null.
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for SetSecureRandom, created on first use.
		/// </summary>
		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
		#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetSecureRandom so a managed override handles Java's call.
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __ret = __this.SetSecureRandom (random);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public unsafe virtual global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null SecureRandom is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the builder Java hands back, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
