/*
 * Lets managed code create and use a Java org/spongycastle/cms/PKCS7TypedStream, which extends the
 * CMSTypedStream binding. The constructor builds the Java object from an object identifier and an
 * ASN.1 encodable. Content calls Java getContent and returns the encodable as a managed wrapper.
 * n_GetContent is the path from Java back to a managed Content that may be overridden.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace Org.Spongycastle.Cms
{
	[Register ("org/spongycastle/cms/PKCS7TypedStream", DoNotGenerateAcw = true)]
	public class PKCS7TypedStream : global::Org.Spongycastle.Cms.CMSTypedStream
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/PKCS7TypedStream", typeof (PKCS7TypedStream));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected PKCS7TypedStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V", "")]
		public unsafe PKCS7TypedStream (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, global::Org.Spongycastle.Asn1.IASN1Encodable encodable)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so the constructor skips
			// creating another one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments are passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
				__args [1] = new JniArgumentValue ((encodable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encodable).Handle);
				// The Java object is allocated for the runtime type and bound to this wrapper
				// before its constructor runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_getContent;
		public virtual unsafe global::Org.Spongycastle.Asn1.IASN1Encodable Content {
			// The result is wrapped as IASN1Encodable, and the wrapper takes ownership of the
			// returned local reference.
			[Register ("getContent", "()Lorg/spongycastle/asn1/ASN1Encodable;", "GetGetContentHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getContent.()Lorg/spongycastle/asn1/ASN1Encodable;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContent);
			return cb_getContent;
		}

		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			// The incoming reference stays owned by Java (DoNotTransfer); the returned value is
			// converted to a fresh local reference for Java.
			global::Org.Spongycastle.Cms.PKCS7TypedStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PKCS7TypedStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Content);
		}

	}
}
