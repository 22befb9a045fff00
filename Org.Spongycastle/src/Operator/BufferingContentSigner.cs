/*
 * Exposes to .NET a Java content signer that is built around another content signer, with an
 * optional buffer size. The constructors create the Java object. AlgorithmIdentifier, OutputStream
 * and GetSignature each forward one call to it through the shared _members table, while the n_
 * methods carry calls the other way when a managed subclass overrides them. In the Java library's
 * signer contract, data is written to OutputStream before GetSignature is read. These wrappers
 * keep no instance state of their own, so that order is up to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.X509;
using System.IO;

namespace Org.Spongycastle.Operator {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='BufferingContentSigner']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/BufferingContentSigner", DoNotGenerateAcw=true)]
	public class BufferingContentSigner : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IContentSigner {
		/// <summary>
		/// Holds the Java class reference and the cached method IDs for this type. Every call below
		/// looks up its method here by its __id signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/BufferingContentSigner", typeof (BufferingContentSigner));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime which Java class declares these members. This lets a managed
		/// subclass's base call reach the Java method instead of recursing into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The runtime uses it when Java
		/// hands back an instance.
		/// </summary>
		protected BufferingContentSigner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='BufferingContentSigner']/constructor[@name='BufferingContentSigner' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentSigner']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/ContentSigner;)V", "")]
		public unsafe BufferingContentSigner (global::Org.Spongycastle.Operator.IContentSigner contentSigner) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/spongycastle/operator/ContentSigner;)V";

			// Creation is skipped when a Java instance is already bound, as happens when Java
			// constructed the object and this is its managed peer.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The signer is passed by its Java handle, and a null signer becomes a Java null. The
			// cast requires any non-null signer to be a Java.Lang.Object, or it throws
			// InvalidCastException.
			__args [0] = new JniArgumentValue (contentSigner == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentSigner).Handle);
			// Binding the handle between the start and finish steps registers this object as the
			// peer before the Java constructor completes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='BufferingContentSigner']/constructor[@name='BufferingContentSigner' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.ContentSigner'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/ContentSigner;I)V", "")]
		public unsafe BufferingContentSigner (global::Org.Spongycastle.Operator.IContentSigner contentSigner, int bufferSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/spongycastle/operator/ContentSigner;I)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (contentSigner == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentSigner).Handle);
			// bufferSize is not checked here, and any int value reaches the Java constructor
			// unchanged.
			__args [1] = new JniArgumentValue (bufferSize);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate cb_getAlgorithmIdentifier;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			// The delegate is built once, on first request, and reused for every later
			// registration.
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.BufferingContentSigner __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BufferingContentSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='BufferingContentSigner']/method[@name='getAlgorithmIdentifier' and count(parameter)=0]"
			[Register ("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler")]
			get {
				const string __id = "getAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				// The value is fetched from Java on every read, and no managed copy is cached.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOutputStream;
#pragma warning disable 0169
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
			return cb_getOutputStream;
		}

		static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.BufferingContentSigner __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BufferingContentSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Adapts the managed Stream returned by an override into a Java OutputStream, so that
			// Java code writing to it reaches the C# stream.
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.OutputStream);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.IO.Stream OutputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='BufferingContentSigner']/method[@name='getOutputStream' and count(parameter)=0]"
			[Register ("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler")]
			get {
				const string __id = "getOutputStream.()Ljava/io/OutputStream;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java OutputStream as a System.IO.Stream. Writes to the returned Stream
				// are forwarded to the Java stream.
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSignature;
#pragma warning disable 0169
		static Delegate GetGetSignatureHandler ()
		{
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignature);
			return cb_getSignature;
		}

		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.BufferingContentSigner __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BufferingContentSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed signature bytes returned by the override are copied into a new Java byte
			// array for the caller.
			return JNIEnv.NewArray (__this.GetSignature ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='BufferingContentSigner']/method[@name='getSignature' and count(parameter)=0]"
		[Register ("getSignature", "()[B", "GetGetSignatureHandler")]
		public virtual unsafe byte[] GetSignature ()
		{
			const string __id = "getSignature.()[B";
			// Java produces the signature, which is copied into a managed byte array before the
			// local reference is released.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
