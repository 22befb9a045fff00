/*
 * Exposes the Java class org/spongycastle/cms/CMSEncryptedData over JNI. The only public
 * constructor builds and binds a new Java object from a ContentInfo. GetContent, GetContentStream
 * and ToASN1Structure then forward to the Java methods of the same names through the shared
 * _members table, passing the decryptor provider's handle, or a Java null when it is null. The
 * static n_* functions let calls from Java reach managed overrides, each through a delegate that
 * is created on first request and then reused.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Org.Spongycastle.Asn1.Cms;
using Org.Spongycastle.Operator;

namespace Org.Spongycastle.Cms
{
	[global::Android.Runtime.RegisterAttribute("org/spongycastle/cms/CMSEncryptedData", DoNotGenerateAcw = true)]
	public class CMSEncryptedData : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared JNI class lookup and method-ID cache for all instances; every call below finds
		/// its Java method here by signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/CMSEncryptedData", typeof (CMSEncryptedData));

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

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference.
		/// </summary>
		protected CMSEncryptedData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lorg/spongycastle/asn1/cms/ContentInfo;)V", "")]
		public unsafe CMSEncryptedData (ContentInfo contentInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((contentInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentInfo).Handle);
			// StartCreateInstance makes the Java object, and SetHandle binds it with this wrapper
			// taking over the local reference. FinishCreateInstance then runs the Java
			// constructor; a null ContentInfo goes to Java as null.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", this, __args);
		}


		/// <summary>
		/// Cached delegate for the callback below; it is null until Java first requests the
		/// handler.
		/// </summary>
		static Delegate cb_getContent_Lorg_spongycastle_operator_InputDecryptorProvider_;
#pragma warning disable 0169
		static Delegate GetGetContent_Lorg_spongycastle_operator_InputDecryptorProvider_Handler ()
		{
			if (cb_getContent_Lorg_spongycastle_operator_InputDecryptorProvider_ == null)
				cb_getContent_Lorg_spongycastle_operator_InputDecryptorProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetContent_Lorg_spongycastle_operator_InputDecryptorProvider_);
			return cb_getContent_Lorg_spongycastle_operator_InputDecryptorProvider_;
		}

		/// <summary>
		/// Java entry for getContent. It finds the managed wrapper and the provider without taking
		/// ownership of either reference, then calls the managed GetContent so an override runs.
		/// </summary>
		static IntPtr n_GetContent_Lorg_spongycastle_operator_InputDecryptorProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputDecryptorProvider)
		{
			CMSEncryptedData __this = global::Java.Lang.Object.GetObject<CMSEncryptedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IInputDecryptorProvider inputDecryptorProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptorProvider> (native_inputDecryptorProvider, JniHandleOwnership.DoNotTransfer);
			// The managed byte array goes back to Java as a new Java array.
			return JNIEnv.NewArray (__this.GetContent (inputDecryptorProvider));
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("getContent", "(Lorg/spongycastle/operator/InputDecryptorProvider;)[B", "GetGetContent_Lorg_spongycastle_operator_InputDecryptorProvider_Handler")]
		public virtual unsafe byte[] GetContent (global::Org.Spongycastle.Operator.IInputDecryptorProvider inputDecryptorProvider)
		{
			const string __id = "getContent.(Lorg/spongycastle/operator/InputDecryptorProvider;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inputDecryptorProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inputDecryptorProvider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the Java result into a new managed byte array and releases the Java
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_;
#pragma warning disable 0169
		static Delegate GetGetContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_Handler ()
		{
			if (cb_getContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_ == null)
				cb_getContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_);
			return cb_getContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_;
		}

		static IntPtr n_GetContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputDecryptorProvider)
		{
			CMSEncryptedData __this = global::Java.Lang.Object.GetObject<CMSEncryptedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IInputDecryptorProvider inputDecryptorProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptorProvider> (native_inputDecryptorProvider, JniHandleOwnership.DoNotTransfer);
			// The managed CMSTypedStream result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetContentStream (inputDecryptorProvider));
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("getContentStream", "(Lorg/spongycastle/operator/InputDecryptorProvider;)Lorg/spongycastle/cms/CMSTypedStream;", "GetGetContentStream_Lorg_spongycastle_operator_InputDecryptorProvider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.CMSTypedStream GetContentStream (global::Org.Spongycastle.Operator.IInputDecryptorProvider inputDecryptorProvider)
		{
			const string __id = "getContentStream.(Lorg/spongycastle/operator/InputDecryptorProvider;)Lorg/spongycastle/cms/CMSTypedStream;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inputDecryptorProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inputDecryptorProvider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject takes over the returned local reference; a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSTypedStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			CMSEncryptedData __this = global::Java.Lang.Object.GetObject<CMSEncryptedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("toASN1Structure", "()Lorg/spongycastle/asn1/cms/ContentInfo;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.ContentInfo ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/cms/ContentInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java ContentInfo and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.ContentInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
