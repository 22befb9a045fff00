/*
 * Lets managed code configure and run a Java builder that produces MAC calculators from a
 * password, with calls in both directions between managed code and Java. Managed calls go through
 * the shared _members table and pass an __id string made of the Java method name and its JNI
 * signature. Each virtual member also has a static n_ callback and a lazily cached delegate. The
 * Register attribute names the handler that supplies that delegate, so calls from Java reach
 * managed overrides. The setters return a builder wrapper, so configuration can be chained before
 * Build is called with the password.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder", DoNotGenerateAcw=true)]
	public class JcePKCS12MacCalculatorBuilder : global::Java.Lang.Object, IPKCS12MacCalculatorBuilder {
		/// <summary>
		/// Java class handle taken from the shared _members table, which is resolved once for the
		/// type.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java reference without creating a new Java object; transfer controls
		/// whether the wrapper owns that reference.
		/// </summary>
		protected JcePKCS12MacCalculatorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/constructor[@name='JcePKCS12MacCalculatorBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JcePKCS12MacCalculatorBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so construction stops here
			// instead of creating a duplicate.
			if (Handle != IntPtr.Zero)
				return;

			// No constructor arguments exist, so null is passed as the argument array; SetHandle
			// must adopt the reference before FinishCreateInstance uses this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/constructor[@name='JcePKCS12MacCalculatorBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe JcePKCS12MacCalculatorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? hashAlgorithm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null hash algorithm is sent as a null Java reference; otherwise the wrapper's
			// existing handle is passed without copying the object.
			__args [0] = new JniArgumentValue (hashAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashAlgorithm).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
		}

		/// <summary>
		/// Holds the callback delegate once it is created, so repeated registration requests reuse
		/// the same instance.
		/// </summary>
		static Delegate? cb_getDigestAlgorithmIdentifier;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of DigestAlgorithmIdentifier; the delegate is created on
		/// the first request and then returned from the cache.
		/// </summary>
		static Delegate GetGetDigestAlgorithmIdentifierHandler ()
		{
			if (cb_getDigestAlgorithmIdentifier == null)
				cb_getDigestAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDigestAlgorithmIdentifier);
			return cb_getDigestAlgorithmIdentifier;
		}

		/// <summary>
		/// Entry point for calls from Java: it finds the managed wrapper for the Java object
		/// without taking ownership of that reference, then reads the virtual property so managed
		/// overrides apply. The result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetDigestAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DigestAlgorithmIdentifier);
		}
#pragma warning restore 0169

		public unsafe virtual global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? DigestAlgorithmIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/method[@name='getDigestAlgorithmIdentifier' and count(parameter)=0]"
			[Register ("getDigestAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetDigestAlgorithmIdentifierHandler")]
			get {
				const string __id = "getDigestAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";

				// A virtual dispatch, so a Java subclass override is honoured; the returned local
				// reference is handed to the wrapper by TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_build_arrayC;
#pragma warning disable 0169
		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// Java calls Build through here with a Java char array. The array is copied into a managed
		/// array and passed to Build. The managed array is then copied back, so any change Build
		/// makes to the password, such as clearing it, shows up in the caller's Java array.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java array owned by the Java caller; only a managed copy is
			// made here.
			char[] password = (char[]?) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (password));
			// The copy-back is skipped when Java passed null, because no managed array exists to
			// copy from.
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[Register ("build", "([C)Lorg/spongycastle/operator/MacCalculator;", "GetBuild_arrayCHandler")]
		public unsafe virtual global::Org.Spongycastle.Operator.IMacCalculator? Build (char[] password)
		{
			const string __id = "build.([C)Lorg/spongycastle/operator/MacCalculator;";
			// Copies the managed password into a new Java char array, which the Java method
			// receives instead of the caller's array.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even if the Java call throws. It copies the Java array
				// back into password, so changes Java made to the password characters reach the
				// caller's array, and then frees the local reference.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the setIterationCount callback, created once by the handler below.
		/// </summary>
		static Delegate? cb_setIterationCount_I;
#pragma warning disable 0169
		static Delegate GetSetIterationCount_IHandler ()
		{
			if (cb_setIterationCount_I == null)
				cb_setIterationCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetIterationCount_I);
			return cb_setIterationCount_I;
		}

		/// <summary>
		/// The iteration count arrives from Java as a plain int and is passed on unchanged.
		/// </summary>
		static IntPtr n_SetIterationCount_I (IntPtr jnienv, IntPtr native__this, int iterationCount)
		{
			global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The builder returned by the managed method goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.SetIterationCount (iterationCount));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/method[@name='setIterationCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIterationCount", "(I)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder;", "GetSetIterationCount_IHandler")]
		public unsafe virtual global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder? SetIterationCount (int iterationCount)
		{
			const string __id = "setIterationCount.(I)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is sent as it is, with no range check on this side, so zero or negative
			// values reach the Java method unchanged.
			__args [0] = new JniArgumentValue (iterationCount);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Returns a wrapper for whatever builder the Java method returns, which is what makes
			// chained calls possible.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string without taking ownership of the Java
		/// reference; a null Java string gives null.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			// Calls the string overload of SetProvider, which may be overridden, and returns its
			// builder to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder? SetProvider (string? providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder;";
			// Creates a temporary Java string for the provider name; the finally block deletes
			// this local reference even when the call throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Gets the managed Provider wrapper for the Java argument without taking ownership of it,
		/// then calls the Provider overload.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCS12MacCalculatorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder? SetProvider (global::Java.Security.Provider? provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is sent as a null Java reference; otherwise the provider's existing
			// handle is passed.
			__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Shared table, keyed by the Java class name, that resolves and caches the constructor and
		/// method IDs looked up by each __id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilder", typeof (JcePKCS12MacCalculatorBuilder));
	}
}
