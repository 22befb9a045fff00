/*
 * Wraps the Java class org/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder in a managed
 * peer: each managed instance holds a JNI reference to a Java instance, and each public member
 * forwards over JNI to the Java member with the matching signature. The constructors create the
 * Java object from an algorithm identifier and an optional key size. The setters pass a provider,
 * algorithm parameters or random source and return the builder that Java hands back, so calls can
 * be chained before Build asks Java for the output encryptor. All members share the static
 * _members table, which resolves and caches the Java class and the method IDs. For each virtual
 * method, a static callback and a lazily created delegate let Java reach a managed subclass's
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Org.Spongycastle.Cms.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder", DoNotGenerateAcw=true)]
	public class JceCMSContentEncryptorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Ties the JNI class name to this managed type. Constructors and method calls look up
		/// their Java IDs here by signature string, so each signature must match the Java
		/// declaration exactly or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder", typeof (JceCMSContentEncryptorBuilder));

		/// <summary>
		/// Raw JNI handle of the Java class object, for code in this assembly that needs the class
		/// reference itself rather than the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Makes the shared Java.Lang.Object machinery use this class's member table, not the base
		/// class's, when it invokes members on this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type,
		/// so the base class can tell an instance of exactly this type from one of a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer says
		/// whether the peer takes over that reference or makes its own. The runtime uses this form
		/// when a Java object of this class enters managed code without a peer.
		/// </summary>
		protected JceCMSContentEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/constructor[@name='JceCMSContentEncryptorBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe JceCMSContentEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier encryptionOID)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{

			// A handle that is already set means the Java object exists and this managed peer is
			// being attached to it, so no second Java instance is created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				unsafe {
					// One argument slot on the stack; a null encryptionOID is sent as a null Java
					// reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((encryptionOID == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) encryptionOID).Handle);

					// Passing the runtime type lets a managed subclass get an instance of its own
					// Java counterpart class rather than a plain builder, so Java can call back
					// into its overrides.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", ((object) this).GetType (), __args);
					// The handle is stored, and the local reference becomes one owned by this
					// peer, before the Java constructor body runs, so any callback into managed
					// code during construction finds this object.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);			
					// Runs the Java constructor on the allocated object with the same signature
					// and arguments used to allocate it.
					_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
					return;
				}
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/constructor[@name='JceCMSContentEncryptorBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='int']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V", "")]
		public unsafe JceCMSContentEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier encryptionOID, int keySize)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{

			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				unsafe {
					// Two slots: the identifier, with null sent as a null reference, and keySize
					// as a Java int, unchanged and unchecked on this side.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((encryptionOID == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) encryptionOID).Handle);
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
		/// Cached delegate for the build callback, made on first request and then reused. It and
		/// its handler are reached only by the name in the Register attribute on Build, which is
		/// why the unused-member warning is turned off.
		/// </summary>
		static Delegate cb_build;
		#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Runs when Java calls build on an instance whose managed type overrides Build: it finds
		/// the managed peer without taking the caller's reference, calls the managed Build, and
		/// returns a new local reference to the result for the Java caller.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/method[@name='build' and count(parameter)=0]"
		[global::Android.Runtime.Register ("build", "()Lorg/spongycastle/operator/OutputEncryptor;", "GetBuildHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IOutputEncryptor Build ()
		{
			// Java name plus signature; _members resolves the method ID from this key and caches
			// it.
			const string __id = "build.()Lorg/spongycastle/operator/OutputEncryptor;";
			try {
				// No arguments, so null is passed. For a managed subclass the call is made
				// non-virtually, so an override of Build that calls base.Build reaches the Java
				// implementation instead of looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference; a null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IOutputEncryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setAlgorithmParameters callback, created once by the handler
		/// below.
		/// </summary>
		static Delegate cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_;
		#pragma warning disable 0169
		static Delegate GetSetAlgorithmParameters_Ljava_security_AlgorithmParameters_Handler ()
		{
			if (cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_ == null)
				cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAlgorithmParameters_Ljava_security_AlgorithmParameters_);
			return cb_setAlgorithmParameters_Ljava_security_AlgorithmParameters_;
		}

		/// <summary>
		/// Callback for a Java call to setAlgorithmParameters on a managed subclass. The builder
		/// and the parameters object are both looked up without taking the caller's references, and
		/// the builder that the managed method returns goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetAlgorithmParameters_Ljava_security_AlgorithmParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmParameters)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.AlgorithmParameters algorithmParameters = global::Java.Lang.Object.GetObject<Java.Security.AlgorithmParameters> (native_algorithmParameters, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAlgorithmParameters (algorithmParameters));
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/method[@name='setAlgorithmParameters' and count(parameter)=1 and parameter[1][@type='java.security.AlgorithmParameters']]"
		[global::Android.Runtime.Register ("setAlgorithmParameters", "(Ljava/security/AlgorithmParameters;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;", "GetSetAlgorithmParameters_Ljava_security_AlgorithmParameters_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder SetAlgorithmParameters (global::Java.Security.AlgorithmParameters algorithmParameters)
		{
			const string __id = "setAlgorithmParameters.(Ljava/security/AlgorithmParameters;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null parameters object is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((algorithmParameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmParameters).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The builder returned by Java is wrapped and returned, which is what lets setter
				// calls be chained.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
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
		/// The Java string arrives as a handle and is read into a managed string; the handle stays
		/// owned by the Java caller.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder SetProvider (string providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;";
			// Copies the managed string into a new Java string whose local reference this method
			// owns.
			var native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the string's local reference in finally frees it whether the Java call
				// returns or throws, so repeated calls do not pile up local references in the
				// current JNI frame.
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

		/// <summary>
		/// Callback for a Java call to setProvider with a Provider object, bridging to the managed
		/// overload of the same name.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder SetProvider (global::Java.Security.Provider provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
		#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Callback for a Java call to setSecureRandom on a managed subclass; neither incoming
		/// reference is taken over.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceCMSContentEncryptorBuilder']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/jcajce/JceCMSContentEncryptorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null random source is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JceCMSContentEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
