// Spongy Castle binding classes that the binding as shipped lacks and that the built classes (or
// the Android front-end) name. Written in the binding's own shape: each wraps a Java peer of the
// class in the Register attribute.
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms
{
	/// <summary>
	/// Implements no Spongy Castle interface, unlike the other classes here. Managed code can only
	/// hold and pass it as a Java.Lang.Object.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cms/SignerInformation", DoNotGenerateAcw=true)]
	public class SignerInformation : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/SignerInformation", typeof (SignerInformation));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SignerInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The CMS signed data the generator returns; GetEncoded gives its DER bytes.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSSignedData", DoNotGenerateAcw=true)]
	public class CMSSignedData : global::Java.Lang.Object, global::Org.Spongycastle.Util.IEncodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSSignedData", typeof (CMSSignedData));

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
		/// Used by the runtime to wrap a CMSSignedData reference returned from Java; there is no
		/// public constructor.
		/// </summary>
		protected CMSSignedData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getEncoded", "()[B", "")]
		public virtual unsafe byte[] GetEncoded ()
		{
			// The id joins the Java method name and its JNI signature with a dot; "()[B" means no
			// arguments and a byte-array result. The member table caches the method lookup under
			// this string.
			const string __id = "getEncoded.()[B";
			// Called virtually, so a Java subclass's getEncoded runs if the peer is one. The
			// result is a local JNI reference to a Java byte array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[]. TransferLocalRef makes it
			// release the local reference afterwards, so repeated calls do not pile up local
			// references.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}

	/// <summary>
	/// CMS content made of a byte array, as handed to CMSSignedDataGenerator.Generate.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSProcessableByteArray", DoNotGenerateAcw=true)]
	public class CMSProcessableByteArray : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSTypedData {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSProcessableByteArray", typeof (CMSProcessableByteArray));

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
		/// Activation constructor for references coming back from Java; the public constructor
		/// below is the one for creating new content from managed bytes.
		/// </summary>
		protected CMSProcessableByteArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "([B)V", "")]
		public unsafe CMSProcessableByteArray (byte[] bytes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor ids carry only the JNI signature, with no method name. "([B)V" is the
			// Java constructor taking one byte array.
			const string __id = "([B)V";
			// Copies the managed bytes into a new Java byte array and returns a local reference to
			// it.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				// A one-slot argument buffer on the stack; it holds the array reference for both
				// creation calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// Passing GetType() lets the runtime tell construction of this exact class apart
				// from a managed subclass. The call returns a reference to the new, not yet
				// constructed, Java object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle has to be bound before FinishCreateInstance, because that call uses
				// this as its target. TransferLocalRef makes the wrapper take over the local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the byte array on the object bound above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees only the local reference to the temporary array, and does so even if
				// construction throws. Deleting a local JNI reference does not free an array that
				// the Java object still refers to.
				JNIEnv.DeleteLocalRef (native_bytes);
			}
		}

		public virtual unsafe global::Java.Lang.Object Content {
			[Register ("getContent", "()Ljava/lang/Object;", "")]
			get {
				// Returns a local reference to whatever Java object getContent yields; its
				// concrete type is not known here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContent.()Ljava/lang/Object;", this, null);
				// GetObject wraps the reference as a plain Java.Lang.Object and takes over the
				// local reference. A caller that needs more has to cast it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ContentType {
			[Register ("getContentType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContentType.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", this, null);
				// GetObject builds the ASN1ObjectIdentifier wrapper through that class's protected
				// activation constructor, which is how such objects reach managed code.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("write", "(Ljava/io/OutputStream;)V", "")]
		public virtual unsafe void Write (global::System.IO.Stream p0)
		{
			// Wraps the managed Stream in a Java OutputStream and returns a local reference to it.
			// Bytes that Java writes there end up in p0.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls write virtually with the wrapped stream; the bytes reach p0 during this
				// call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				// Releases the local reference to the adapter even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
