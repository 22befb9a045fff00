/*
 * Exposes the Java class org/spongycastle/operator/jcajce/JcaAlgorithmParametersConverter to
 * managed code. It turns an ASN.1 object identifier, plus either an AlgorithmParameters or an
 * AlgorithmParameterSpec, into an X.509 AlgorithmIdentifier. The work itself runs in Java: each
 * public method packs its arguments as JNI handles, calls the Java method through the shared
 * static _members table, and wraps the handle that comes back. The static n_ callbacks run the
 * other way, so Java calls can reach a managed override of either virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {

	/// <java-name>
	/// org/spongycastle/operator/jcajce/JcaAlgorithmParametersConverter
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaAlgorithmParametersConverter", DoNotGenerateAcw=true)]
	public class JcaAlgorithmParametersConverter : global::Java.Lang.Object {
		/// <java-name>
		/// org/spongycastle/operator/jcajce/JcaAlgorithmParametersConverter
		/// </java-name>
		internal static IntPtr class_ref {
			get {
				// JNI class handle for the Java class, read from the shared _members table instead
				// of being looked up on each access.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so the inherited plumbing
		/// resolves methods on this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper was
		/// bound for; the runtime compares them with an instance's actual type to tell a plain
		/// wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs; transfer says
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected JcaAlgorithmParametersConverter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-class table of the JNI class and its cached method IDs; every call below finds its
		/// Java method here by name and signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/operator/jcajce/JcaAlgorithmParametersConverter", typeof (JcaAlgorithmParametersConverter));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JcaAlgorithmParametersConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object came first and this managed peer is being
			// attached to it, so creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass gets an instance of its own Java
			// class rather than this one.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, which works on this object;
			// TransferLocalRef hands the local reference to the wrapper.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Callback delegate for the AlgorithmParameters overload, built on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on GetAlgorithmIdentifier names this method; the runtime calls it
		/// when a managed subclass overrides that method, so Java calls reach the override.
		/// </summary>
		static Delegate GetGetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_Handler ()
		{
			if (cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_ == null)
				cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_);
			return cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_;
		}

		static IntPtr n_GetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algId, IntPtr native_parameters)
		{
			// DoNotTransfer leaves the incoming references owned by the Java caller while they are
			// wrapped.
			global::Org.Spongycastle.Operator.Jcajce.JcaAlgorithmParametersConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaAlgorithmParametersConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algId = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algId, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.AlgorithmParameters parameters = global::Java.Lang.Object.GetObject<global::Java.Security.AlgorithmParameters> (native_parameters, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a subclass override runs in place of the
			// Java code.
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __ret = __this.GetAlgorithmIdentifier (algId, parameters);
			// Hands Java a new local reference; a null result becomes a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[global::Android.Runtime.Register ("getAlgorithmIdentifier", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/AlgorithmParameters;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_AlgorithmParameters_Handler")]
		public unsafe virtual global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier GetAlgorithmIdentifier (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algId, global::Java.Security.AlgorithmParameters parameters)
		{
			// The JNI signature in this key is what separates this overload from the
			// AlgorithmParameterSpec one.
			const string __id = "getAlgorithmIdentifier.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/AlgorithmParameters;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument goes across as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((algId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				__args [1] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				// For a managed subclass the call goes to this class's Java implementation, so an
				// override that calls base does not loop back through n_.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned local reference and takes ownership of it; a null Java result
				// becomes null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_;
		#pragma warning disable 0169
		static Delegate GetGetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_Handler ()
		{
			if (cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_ == null)
				cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_);
			return cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_;
		}

		/// <summary>
		/// Java-to-managed entry for the AlgorithmParameterSpec overload; the spec arrives wrapped
		/// as the IAlgorithmParameterSpec interface.
		/// </summary>
		static IntPtr n_GetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_algorithmSpec)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaAlgorithmParametersConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaAlgorithmParametersConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Spec.IAlgorithmParameterSpec algorithmSpec = global::Java.Lang.Object.GetObject<global::Java.Security.Spec.IAlgorithmParameterSpec> (native_algorithmSpec, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __ret = __this.GetAlgorithmIdentifier (algorithm, algorithmSpec);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[global::Android.Runtime.Register ("getAlgorithmIdentifier", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/spec/AlgorithmParameterSpec;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_Handler")]
		public unsafe virtual global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier GetAlgorithmIdentifier (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm, global::Java.Security.Spec.IAlgorithmParameterSpec algorithmSpec)
		{
			// Same pattern as the AlgorithmParameters overload; only the second parameter type in
			// the signature differs.
			const string __id = "getAlgorithmIdentifier.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/spec/AlgorithmParameterSpec;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
				__args [1] = new JniArgumentValue ((algorithmSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmSpec).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
