/*
 * Gives .NET code a Java object that turns algorithm identifiers into strings. GetAlgorithmName
 * has two overloads, one taking an ASN1ObjectIdentifier and one taking an AlgorithmIdentifier.
 * HasAlgorithmName takes an object identifier and returns a boolean. Each method forwards to the
 * Java method with the matching JNI signature. The static n_ methods and their cached delegates
 * carry calls from Java into C# overrides, turning JNI handles into managed peers and results back
 * into JNI values. Apart from the shared _members table and those delegate caches, the managed
 * side keeps no state.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1;
using Org.Spongycastle.Asn1.X509;

namespace Org.Spongycastle.Operator {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultAlgorithmNameFinder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/DefaultAlgorithmNameFinder", DoNotGenerateAcw=true)]
	public class DefaultAlgorithmNameFinder : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IAlgorithmNameFinder {
		/// <summary>
		/// The per-class JNI member table. The string keys used below must match the Java method
		/// names and signatures exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/DefaultAlgorithmNameFinder", typeof (DefaultAlgorithmNameFinder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These overrides let the runtime decide when a call must be made non-virtually, so that a
		/// managed subclass that calls base reaches the Java code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The runtime uses it when a Java reference is
		/// turned into a managed instance.
		/// </summary>
		protected DefaultAlgorithmNameFinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultAlgorithmNameFinder']/constructor[@name='DefaultAlgorithmNameFinder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DefaultAlgorithmNameFinder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// When a handle is already set, the Java object already exists and only the managed
			// side is being attached.
			if (Handle != IntPtr.Zero)
				return;

			// There are no constructor arguments, so null is passed for the argument array. The
			// handle is bound between the two steps so that callbacks from the Java constructor
			// find this object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The delegate fields carry the full JNI parameter type in their names, so the two
		/// getAlgorithmName overloads keep separate callbacks.
		/// </summary>
		static Delegate cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_getAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		/// <summary>
		/// Carries Java calls to the object identifier overload. It wraps the arguments without
		/// taking ownership, runs the C# method and returns its string as a new Java string local
		/// reference.
		/// </summary>
		static IntPtr n_GetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_objectIdentifier)
		{
			global::Org.Spongycastle.Operator.DefaultAlgorithmNameFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.DefaultAlgorithmNameFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier objectIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_objectIdentifier, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetAlgorithmName (objectIdentifier));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultAlgorithmNameFinder']/method[@name='getAlgorithmName' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("getAlgorithmName", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljava/lang/String;", "GetGetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
		public virtual unsafe string GetAlgorithmName (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier objectIdentifier)
		{
			// The __id includes the parameter type, which is how this overload is told apart from
			// the one taking an AlgorithmIdentifier.
			const string __id = "getAlgorithmName.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null identifier is sent as a Java null, and the Java method decides the result for
			// it.
			__args [0] = new JniArgumentValue ((objectIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) objectIdentifier).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java string is converted to a managed string, and its local reference is
			// released.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This is a separate cache for the AlgorithmIdentifier overload. Sharing one field with
		/// the overload above would route Java calls to the wrong C# method.
		/// </summary>
		static Delegate cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_getAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		static IntPtr n_GetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmIdentifier)
		{
			global::Org.Spongycastle.Operator.DefaultAlgorithmNameFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.DefaultAlgorithmNameFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithmIdentifier, JniHandleOwnership.DoNotTransfer);
			// C# overload resolution picks the AlgorithmIdentifier version here, because the
			// argument's static type is AlgorithmIdentifier.
			return JNIEnv.NewString (__this.GetAlgorithmName (algorithmIdentifier));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultAlgorithmNameFinder']/method[@name='getAlgorithmName' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("getAlgorithmName", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;", "GetGetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe string GetAlgorithmName (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier)
		{
			// This differs from the overload above only in the parameter type in the JNI
			// signature.
			const string __id = "getAlgorithmName.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the boolean marshal delegate type because hasAlgorithmName returns a Java boolean
		/// rather than an object reference.
		/// </summary>
		static Delegate GetHasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_hasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		static bool n_HasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_objectIdentifier)
		{
			global::Org.Spongycastle.Operator.DefaultAlgorithmNameFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.DefaultAlgorithmNameFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier objectIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_objectIdentifier, JniHandleOwnership.DoNotTransfer);
			// The bool goes straight back to Java. Unlike object results, no local reference has
			// to be created.
			bool __ret = __this.HasAlgorithmName (objectIdentifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultAlgorithmNameFinder']/method[@name='hasAlgorithmName' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("hasAlgorithmName", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Z", "GetHasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
		public virtual unsafe bool HasAlgorithmName (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier objectIdentifier)
		{
			const string __id = "hasAlgorithmName.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The argument is passed by its existing handle, so no reference is created here that
			// would need freeing.
			__args [0] = new JniArgumentValue ((objectIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) objectIdentifier).Handle);
			// A boolean call returns the value itself, so there is no handle to release
			// afterwards.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
