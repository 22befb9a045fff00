/*
 * Lets managed code create and use a Java org/spongycastle/cms/PKCS7ProcessableObject through JNI.
 * The public constructor builds the Java object from an object identifier and an ASN.1 encodable.
 * Content, ContentType and Write forward to the Java methods of the same names, looked up through
 * the shared _members table. Each n_ method is the path back from Java: it is reached through the
 * delegate that its Get...Handler method builds. It finds the managed wrapper for the incoming
 * handle and calls the virtual managed member, so an override in a managed subclass is what Java
 * ends up running.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace Org.Spongycastle.Cms
{
	[Register ("org/spongycastle/cms/PKCS7ProcessableObject", DoNotGenerateAcw = true)]
	public class PKCS7ProcessableObject : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSTypedData, global::Org.Spongycastle.Cms.ICMSProcessable
	{
		/// <summary>
		/// Binds the Java class name to this managed type; every constructor and method call below
		/// looks up its Java member through this table, so the class string must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/PKCS7ProcessableObject", typeof (PKCS7ProcessableObject));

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

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected PKCS7ProcessableObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V", "")]
		public unsafe PKCS7ProcessableObject (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier type, global::Org.Spongycastle.Asn1.IASN1Encodable structure)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this wrapper is already bound to a Java object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes a null JNI reference (IntPtr.Zero); the Java constructor
				// decides what to do with it.
				__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [1] = new JniArgumentValue ((structure == null) ? IntPtr.Zero : ((global::Java.Lang.Object) structure).Handle);
				// Creation runs in three steps: StartCreateInstance allocates the Java object for
				// the runtime type from GetType(), SetHandle binds it to this wrapper and takes
				// over the local reference, then FinishCreateInstance runs the Java constructor
				// with the two arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for Java-to-managed calls of getContent; it is built once on first
		/// request and reused after that.
		/// </summary>
		static Delegate cb_getContent;
		public virtual unsafe global::Java.Lang.Object Content {
			// The returned local reference is wrapped with TransferLocalRef, so the resulting
			// managed object owns it and the caller has nothing to release.
			[Register ("getContent", "()Ljava/lang/Object;", "GetGetContentHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getContent.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContent);
			return cb_getContent;
		}

		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to the Java object belongs to the JNI caller,
			// not to this wrapper.
			global::Org.Spongycastle.Cms.PKCS7ProcessableObject __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PKCS7ProcessableObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to whatever the managed getter returns.
			return JNIEnv.ToLocalJniHandle (__this.Content);
		}

		static Delegate cb_getContentType;
		public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ContentType {
			[Register ("getContentType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetContentTypeHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getContentType.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate GetGetContentTypeHandler ()
		{
			if (cb_getContentType == null)
				cb_getContentType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentType);
			return cb_getContentType;
		}

		static IntPtr n_GetContentType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.PKCS7ProcessableObject __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PKCS7ProcessableObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ContentType);
		}

		static Delegate cb_write_Ljava_io_OutputStream_;
		[Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler")]
		public virtual unsafe void Write (global::System.IO.Stream cOut)
		{
			const string __id = "write.(Ljava/io/OutputStream;)V";
			// Wraps the managed stream as a Java OutputStream local reference; the finally block
			// deletes that reference once the call is over, even if the Java method throws.
			IntPtr native_cOut = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (cOut);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cOut);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cOut);
			}
		}

		static Delegate GetWrite_Ljava_io_OutputStream_Handler ()
		{
			if (cb_write_Ljava_io_OutputStream_ == null)
				cb_write_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Ljava_io_OutputStream_);
			return cb_write_Ljava_io_OutputStream_;
		}

		static void n_Write_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cOut)
		{
			global::Org.Spongycastle.Cms.PKCS7ProcessableObject __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PKCS7ProcessableObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Works in the opposite direction from Write: the Java OutputStream coming in is
			// wrapped as a managed Stream before the managed Write runs.
			global::System.IO.Stream cOut = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_cOut, JniHandleOwnership.DoNotTransfer);
			__this.Write (cOut);
		}

	}
}
