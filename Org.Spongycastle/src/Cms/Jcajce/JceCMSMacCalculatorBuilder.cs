/*
 * Wraps the Java class org/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder in a managed peer
 * whose members each forward over JNI to the Java member with the same signature. A caller
 * constructs it from a MAC algorithm identifier and an optional key size. It then chains setters
 * for provider, algorithm parameters and random source, each returning the builder Java gives
 * back, and ends with Build, which returns the Java MAC calculator behind the IMacCalculator
 * interface. The static _members table is shared by every member and caches the Java class and
 * method IDs. Static callbacks, with delegates created on first use, carry Java calls into
 * overrides in managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 0809
#pragma warning disable 1591

namespace Org.Spongycastle.Cms.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder", DoNotGenerateAcw=true)]
	public class JceCMSMacCalculatorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed by JNI class name. Each constructor and method signature string below
		/// must match the Java declaration, or the lookup fails when the member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder", typeof (JceCMSMacCalculatorBuilder));

		/// <summary>
		/// JNI handle of the Java class itself, for code in this assembly that needs the raw class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the base class at this type's member table, so member calls resolve against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class; compared against an instance's actual class to
		/// spot managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches a peer to a Java object that already exists; transfer decides whether the peer
		/// takes over the given reference or makes its own.
		/// </summary>
		protected JceCMSMacCalculatorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/constructor[@name='JceCMSMacCalculatorBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe JceCMSMacCalculatorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier macOID)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{

			// Skips creation when a handle is already set, because the Java object already exists
			// and this peer is only being attached to it.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				unsafe {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null macOID reaches Java as a null reference.
					__args [0] = new JniArgumentValue ((macOID == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) macOID).Handle);

					// Allocates an instance of the Java counterpart of the runtime type, so a
					// managed subclass gets a Java object able to call its overrides.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", ((object) this).GetType (), __args);
					// Stores the handle as a reference owned by this peer before the Java
					// constructor runs, so callbacks made during construction resolve to this
					// object.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);			
					// Completes construction by running the Java constructor that matches this
					// signature.
					_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
					return;
				}
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/constructor[@name='JceCMSMacCalculatorBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='int']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V", "")]
		public unsafe JceCMSMacCalculatorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier macOID, int keySize)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{

			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				unsafe {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The identifier goes first and keySize second, as a Java int passed through
					// without any check here.
					__args [0] = new JniArgumentValue ((macOID == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) macOID).Handle);
					__args [1] = new JniArgumentValue (keySize);

					var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);			
					_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V", this, __args);
					return;
				}
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the build callback, created on first request by the handler below. It is
		/// reached only through the handler name in the Register attribute on Build, so the
		/// unused-member warning is disabled.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_Build);
			return cb_build;
		}

		/// <summary>
		/// Runs when Java calls build on a managed subclass: it finds the peer without owning the
		/// caller's reference, calls the managed Build, and hands a new local reference to the
		/// result back to Java.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/method[@name='build' and count(parameter)=0]"
		[global::Android.Runtime.Register ("build", "()Lorg/spongycastle/operator/MacCalculator;", "GetBuildHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IMacCalculator Build ()
		{
			// Method name plus signature; _members caches the resolved method ID under this key.
			const string __id = "build.()Lorg/spongycastle/operator/MacCalculator;";
			try {
				// Called with no arguments. For a managed subclass this becomes a non-virtual
				// call, so a Build override that calls base.Build gets the Java result rather than
				// recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the local reference passes to the interface wrapper; a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the setAlgorithmParameters callback, filled on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_;
#pragma warning disable 0169
		static Delegate GetSetAlgorithmParameters_Ljava_security_AlgorithmParameters_Handler ()
		{
			if (cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_ == null)
				cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_SetAlgorithmParameters_Ljava_security_AlgorithmParameters_);
			return cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_;
		}

		/// <summary>
		/// Callback for Java calls to setAlgorithmParameters on a managed subclass. Both incoming
		/// references stay owned by the Java caller, and the builder returned by the managed method
		/// goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetAlgorithmParameters_Ljava_security_AlgorithmParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmParameters)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.AlgorithmParameters algorithmParameters = global::Java.Lang.Object.GetObject<global::Java.Security.AlgorithmParameters> (native_algorithmParameters, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAlgorithmParameters (algorithmParameters));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/method[@name='setAlgorithmParameters' and count(parameter)=1 and parameter[1][@type='java.security.AlgorithmParameters']]"
		[global::Android.Runtime.Register ("setAlgorithmParameters", "(Ljava/security/AlgorithmParameters;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;", "GetSetAlgorithmParameters_Ljava_security_AlgorithmParameters_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder SetAlgorithmParameters (global::Java.Security.AlgorithmParameters algorithmParameters)
		{
			const string __id = "setAlgorithmParameters.(Ljava/security/AlgorithmParameters;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null parameters object becomes a null Java reference.
				__args [0] = new JniArgumentValue ((algorithmParameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmParameters).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the builder Java returns, so calls can be chained.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Java hands over the provider name as a string handle, which is read into a managed
		/// string without taking ownership.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder SetProvider (string providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;";
			// Creates a Java copy of the name whose local reference this method must release.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The release sits in finally so the Java string's local reference is freed even
				// when the Java call throws.
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Callback for a Java call to setProvider with a Provider object; the provider is looked
		/// up without owning the caller's reference.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder SetProvider (global::Java.Security.Provider provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the setSecureRandom callback, created once on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Callback for a Java call to setSecureRandom on a managed subclass; the managed method's
		/// result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSMacCalculatorBuilder']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/jcajce/JceCMSMacCalculatorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null random source becomes a null Java reference.
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the wrapped builder from Java, the final link in a chain of setter calls
				// before Build.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceCMSMacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
