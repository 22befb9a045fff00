/*
 * Exposes to .NET a Java finder with two find overloads, both returning an AlgorithmIdentifier:
 * one takes a name string and one takes an AlgorithmIdentifier. Outgoing calls convert the
 * argument to a JNI value, invoke the Java method through the shared _members table and wrap the
 * returned reference. The n_ methods do the reverse for Java calls into a C# override. Of the two
 * outgoing calls, only the string overload creates a JNI reference that it must free itself.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.X509;

namespace Org.Spongycastle.Operator {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultDigestAlgorithmIdentifierFinder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/DefaultDigestAlgorithmIdentifierFinder", DoNotGenerateAcw=true)]
	public class DefaultDigestAlgorithmIdentifierFinder : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinder {
		/// <summary>
		/// The per-class member table. Both find overloads are looked up here under signatures that
		/// differ only in their parameter type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/DefaultDigestAlgorithmIdentifierFinder", typeof (DefaultDigestAlgorithmIdentifierFinder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These mark this type as the owner of the bound members, for the runtime's choice between
		/// virtual and non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The runtime calls this when it needs a managed view of
		/// a Java instance.
		/// </summary>
		protected DefaultDigestAlgorithmIdentifierFinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultDigestAlgorithmIdentifierFinder']/constructor[@name='DefaultDigestAlgorithmIdentifierFinder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DefaultDigestAlgorithmIdentifierFinder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Returns early when a Java object is already attached, so no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The handle is set between the two creation steps so that the managed object is the
			// registered peer while the Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the callback for the string overload. The AlgorithmIdentifier overload has its
		/// own cache below.
		/// </summary>
		static Delegate cb_find_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFind_Ljava_lang_String_Handler ()
		{
			if (cb_find_Ljava_lang_String_ == null)
				cb_find_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Find_Ljava_lang_String_);
			return cb_find_Ljava_lang_String_;
		}

		static IntPtr n_Find_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_digAlgName)
		{
			global::Org.Spongycastle.Operator.DefaultDigestAlgorithmIdentifierFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.DefaultDigestAlgorithmIdentifierFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string. DoNotTransfer leaves the caller's
			// reference alone.
			string digAlgName = JNIEnv.GetString (native_digAlgName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Find (digAlgName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultDigestAlgorithmIdentifierFinder']/method[@name='find' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("find", "(Ljava/lang/String;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFind_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier Find (string digAlgName)
		{
			const string __id = "find.(Ljava/lang/String;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
			// A new Java string is made as a local reference for the call. It is owned here and
			// freed in the finally block.
			IntPtr native_digAlgName = JNIEnv.NewString (digAlgName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_digAlgName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes over the result reference and releases it.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs whether the call returns or throws, so repeated calls do not build up
				// local references in the same native frame.
				JNIEnv.DeleteLocalRef (native_digAlgName);
			}
		}

		static Delegate cb_find_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetFind_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_find_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_find_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Find_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_find_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Carries Java calls to the AlgorithmIdentifier overload. The argument is wrapped without
		/// taking ownership, and the result is returned as a new local reference.
		/// </summary>
		static IntPtr n_Find_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sigAlgId)
		{
			global::Org.Spongycastle.Operator.DefaultDigestAlgorithmIdentifierFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.DefaultDigestAlgorithmIdentifierFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier sigAlgId = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_sigAlgId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Find (sigAlgId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultDigestAlgorithmIdentifierFinder']/method[@name='find' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("find", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFind_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier Find (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier sigAlgId)
		{
			const string __id = "find.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null sigAlgId is sent as a Java null. Unlike the string overload, the argument
			// uses an existing handle, so nothing needs freeing afterwards.
			__args [0] = new JniArgumentValue ((sigAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sigAlgId).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is handed to the wrapper, which releases it.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
