/*
 * Exposes the Java class org/spongycastle/cms/CMSDigestedData to managed code over JNI. Each
 * public constructor builds the Java object from a byte array, a managed Stream or a ContentInfo
 * and binds it to this wrapper's handle. Each property and method then calls the matching Java
 * virtual method through the shared _members table and wraps the reference it returns. The static
 * n_* functions run the other way: when Java calls one of these methods, they find the managed
 * wrapper and call its member, so a managed override runs. Each Get...Handler function creates the
 * delegate for its n_* function once and then reuses it.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.IO;
using Org.Spongycastle.Asn1;
using Org.Spongycastle.Asn1.Cms;
using Org.Spongycastle.Asn1.X509;
using Org.Spongycastle.Operator;
using Org.Spongycastle.Util;

namespace Org.Spongycastle.Cms
{
	[global::Android.Runtime.RegisterAttribute("org/spongycastle/cms/CMSDigestedData", DoNotGenerateAcw = true)]
	public class CMSDigestedData : global::Java.Lang.Object, global::Org.Spongycastle.Util.IEncodable
	{
		/// <summary>
		/// One JNI class lookup and method-ID cache shared by every instance. Each call below finds
		/// its Java method in it by the name-and-signature string it passes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/CMSDigestedData", typeof (CMSDigestedData));

		/// <summary>
		/// Handle of the Java class itself, not of any instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base the Java class this binding is for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base the managed type this binding is for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected CMSDigestedData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "([B)V", "")]
		public unsafe CMSDigestedData (byte[] compressedData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array; this local reference is
			// released in the finally block.
			IntPtr native_compressedData = JNIEnv.NewArray (compressedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_compressedData);
				// Creation is split in two steps. StartCreateInstance makes the Java object for
				// the runtime type, and SetHandle binds it here, with this wrapper taking over the
				// local reference. FinishCreateInstance then runs the Java constructor with the
				// same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (compressedData != null) {
					// Copies the Java array back, so any change the Java constructor made shows up
					// in the caller's array. Both steps are skipped for a null array, for which no
					// Java array was made.
					JNIEnv.CopyArray (native_compressedData, compressedData);
					JNIEnv.DeleteLocalRef (native_compressedData);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe CMSDigestedData (Stream compressedData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Wraps the managed Stream as a Java InputStream so the Java constructor can read from
			// it. The finally block deletes this local reference whether or not construction
			// succeeds.
			IntPtr native_compressedData = InputStreamAdapter.ToLocalJniHandle (compressedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_compressedData);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_compressedData);
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lorg/spongycastle/asn1/cms/ContentInfo;)V", "")]
		public unsafe CMSDigestedData (ContentInfo contentInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null ContentInfo is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((contentInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentInfo).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", this, __args);
		}


		/// <summary>
		/// Cached delegate for the callback below; it stays null until Java first asks for the
		/// handler.
		/// </summary>
		static Delegate cb_getContentType;
#pragma warning disable 0169
		static Delegate GetGetContentTypeHandler ()
		{
			if (cb_getContentType == null)
				cb_getContentType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentType);
			return cb_getContentType;
		}

		/// <summary>
		/// Entry point for Java calling getContentType. It looks up the managed wrapper without
		/// taking ownership of the this reference and reads the managed ContentType, so a subclass
		/// override runs. It then hands Java a new local reference.
		/// </summary>
		static IntPtr n_GetContentType (IntPtr jnienv, IntPtr native__this)
		{
			CMSDigestedData __this = global::Java.Lang.Object.GetObject<CMSDigestedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ContentType);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ContentType {
			[global::Android.Runtime.RegisterAttribute ("getContentType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetContentTypeHandler")]
			get {
				const string __id = "getContentType.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
				try {
					// Calls the Java method virtually, so a Java-side override also runs.
					// GetObject takes over the returned local reference and gives null for a Java
					// null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDigestAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetDigestAlgorithmHandler ()
		{
			if (cb_getDigestAlgorithm == null)
				cb_getDigestAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDigestAlgorithm);
			return cb_getDigestAlgorithm;
		}

		static IntPtr n_GetDigestAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			// Same route as the content-type callback: find the wrapper, read the managed
			// property, return a new local reference.
			CMSDigestedData __this = global::Java.Lang.Object.GetObject<CMSDigestedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DigestAlgorithm);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier DigestAlgorithm {
			[global::Android.Runtime.RegisterAttribute ("getDigestAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetDigestAlgorithmHandler")]
			get {
				const string __id = "getDigestAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDigestedContent;
#pragma warning disable 0169
		static Delegate GetGetDigestedContentHandler ()
		{
			if (cb_getDigestedContent == null)
				cb_getDigestedContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDigestedContent);
			return cb_getDigestedContent;
		}

		static IntPtr n_GetDigestedContent (IntPtr jnienv, IntPtr native__this)
		{
			CMSDigestedData __this = global::Java.Lang.Object.GetObject<CMSDigestedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DigestedContent);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Cms.ICMSProcessable DigestedContent {
			[global::Android.Runtime.RegisterAttribute ("getDigestedContent", "()Lorg/spongycastle/cms/CMSProcessable;", "GetGetDigestedContentHandler")]
			get {
				const string __id = "getDigestedContent.()Lorg/spongycastle/cms/CMSProcessable;";
				try {
					// The Java result is wrapped as the ICMSProcessable interface type, not as a
					// concrete class.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.ICMSProcessable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			CMSDigestedData __this = global::Java.Lang.Object.GetObject<CMSDigestedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java byte array into a new managed array and releases the Java
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_toASN1Structure;
#pragma warning disable 0169
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			CMSDigestedData __this = global::Java.Lang.Object.GetObject<CMSDigestedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ContentInfo result to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("toASN1Structure", "()Lorg/spongycastle/asn1/cms/ContentInfo;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.ContentInfo ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/cms/ContentInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.ContentInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_verify_Lorg_spongycastle_operator_DigestCalculatorProvider_;
#pragma warning disable 0169
		static Delegate GetVerify_Lorg_spongycastle_operator_DigestCalculatorProvider_Handler ()
		{
			if (cb_verify_Lorg_spongycastle_operator_DigestCalculatorProvider_ == null)
				cb_verify_Lorg_spongycastle_operator_DigestCalculatorProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Verify_Lorg_spongycastle_operator_DigestCalculatorProvider_);
			return cb_verify_Lorg_spongycastle_operator_DigestCalculatorProvider_;
		}

		static bool n_Verify_Lorg_spongycastle_operator_DigestCalculatorProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_calculatorProvider)
		{
			CMSDigestedData __this = global::Java.Lang.Object.GetObject<CMSDigestedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider argument is looked up the same way as the this reference, without
			// taking ownership of it.
			global::Org.Spongycastle.Operator.IDigestCalculatorProvider calculatorProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IDigestCalculatorProvider> (native_calculatorProvider, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Verify (calculatorProvider);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("verify", "(Lorg/spongycastle/operator/DigestCalculatorProvider;)Z", "GetVerify_Lorg_spongycastle_operator_DigestCalculatorProvider_Handler")]
		public virtual unsafe bool Verify (global::Org.Spongycastle.Operator.IDigestCalculatorProvider calculatorProvider)
		{
			const string __id = "verify.(Lorg/spongycastle/operator/DigestCalculatorProvider;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is sent as a Java null; the boolean the Java method returns is
				// passed back unchanged.
				__args [0] = new JniArgumentValue ((calculatorProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calculatorProvider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

	}
}
