/*
 * Exposes a Java builder class to managed code over JNI: it picks a security provider by name or
 * by object, then builds an input decryptor provider from a password. Each public method packs its
 * arguments into JNI values, invokes the Java method through the shared _members table, and wraps
 * the returned Java reference as a managed object. The static delegate fields and n_ callbacks
 * handle the reverse direction, when Java calls one of these methods on a managed subclass: they
 * unmarshal the arguments and forward to the virtual methods. Both SetProvider overloads return a
 * builder of this type, so calls can chain before Build.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.CodeDom.Compiler;
using System.Text;

namespace Org.Spongycastle.Openssl.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.openssl.jcajce']/class[@name='JceOpenSSLPKCS8DecryptorProviderBuilder']/package-name"
	[global::Android.Runtime.Register ("org/spongycastle/openssl/jcajce/JceOpenSSLPKCS8DecryptorProviderBuilder", DoNotGenerateAcw=true)]
	public class JceOpenSSLPKCS8DecryptorProviderBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Gives the raw JNI class handle taken from _members, the same value ThresholdClass
		/// reports.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's peer table, so method lookups
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this class's own Java class and managed type, taken from
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that handle.
		/// </summary>
		protected JceOpenSSLPKCS8DecryptorProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per class binds the Java class name to this managed type, and every
		/// constructor and method call below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/jcajce/JceOpenSSLPKCS8DecryptorProviderBuilder", typeof (JceOpenSSLPKCS8DecryptorProviderBuilder));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.openssl.jcajce']/class[@name='JceOpenSSLPKCS8DecryptorProviderBuilder']/constructor[@name='JceOpenSSLPKCS8DecryptorProviderBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JceOpenSSLPKCS8DecryptorProviderBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __o;

			// Passing GetType() lets a managed subclass be created as its own type, and SetHandle
			// takes the local reference before FinishCreateInstance completes construction with
			// the no-argument signature.
			__o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Created lazily on first request and then reused for every later registration lookup.
		/// </summary>
		static Delegate cb_build_arrayC;
#pragma warning disable 0169
		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// For a call coming from Java, the Java char array is copied into a managed array, Build
		/// runs, and the array is then copied back, so any change an override makes to the password
		/// (for example, clearing it) reaches the Java caller. A null Java array decodes to null
		/// and skips the copy back.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			JceOpenSSLPKCS8DecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<JceOpenSSLPKCS8DecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			char[] passwordDecoded = (char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (passwordDecoded));
			if (passwordDecoded != null)
				JNIEnv.CopyArray (passwordDecoded, native_password);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl.jcajce']/class[@name='JceOpenSSLPKCS8DecryptorProviderBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[Register ("build", "([C)Lorg/spongycastle/operator/InputDecryptorProvider;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IInputDecryptorProvider Build (char[] password)
		{
			// The password is copied into a new Java char array; the finally block copies that
			// array back into the caller's array, so changes Java makes to it show up in managed
			// code even when the call throws.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
				__jniArgs [0] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.([C)Lorg/spongycastle/operator/InputDecryptorProvider;", this, __jniArgs);
				// TransferLocalRef gives the returned local reference to the wrapper, so the
				// wrapper releases it and it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors n_Build_arrayC for the string overload: it resolves the managed peer, converts
		/// the Java string, and returns the result as a new local JNI handle.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			JceOpenSSLPKCS8DecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<JceOpenSSLPKCS8DecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl.jcajce']/class[@name='JceOpenSSLPKCS8DecryptorProviderBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/openssl/jcajce/JceOpenSSLPKCS8DecryptorProviderBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JceOpenSSLPKCS8DecryptorProviderBuilder SetProvider (string providerName)
		{
			// The Java string is a local reference that the finally block deletes whether or not
			// the call succeeds.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
				__jniArgs [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/openssl/jcajce/JceOpenSSLPKCS8DecryptorProviderBuilder;", this, __jniArgs);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JceOpenSSLPKCS8DecryptorProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			JceOpenSSLPKCS8DecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<JceOpenSSLPKCS8DecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java provider to its managed wrapper without taking ownership of the
			// caller's reference.
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl.jcajce']/class[@name='JceOpenSSLPKCS8DecryptorProviderBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/openssl/jcajce/JceOpenSSLPKCS8DecryptorProviderBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JceOpenSSLPKCS8DecryptorProviderBuilder SetProvider (global::Java.Security.Provider provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/openssl/jcajce/JceOpenSSLPKCS8DecryptorProviderBuilder;";
			JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
			// A null provider is sent as IntPtr.Zero, which Java receives as null; otherwise the
			// wrapper's existing handle is passed, so there is no local reference to delete.
			__jniArgs [0] = new JniArgumentValue (((object) provider) == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
			// The result is a fresh wrapper over Java's return value and is not necessarily the
			// same managed instance as this.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JceOpenSSLPKCS8DecryptorProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
