/*
 * Binds the abstract Java AsymmetricKeyWrapper to .NET, so managed code can call it and managed
 * subclasses can implement it. Calls from .NET go out through the shared _members table, looked up
 * by JNI signature. Calls from Java into a managed subclass come in through the static n_ methods,
 * which the runtime finds by the handler names in each Register attribute. The second class wraps
 * Java instances whose concrete class has no managed type, so the abstract GenerateWrappedKey
 * still has a body that dispatches to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.X509;

namespace Org.Spongycastle.Operator {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyWrapper']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/AsymmetricKeyWrapper", DoNotGenerateAcw=true)]
	public abstract class AsymmetricKeyWrapper : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IKeyWrapper {
		/// <summary>
		/// One table per class caches the Java class reference and the method IDs keyed by the __id
		/// strings below. The Java name here must match the Register attribute, or member lookups
		/// go to the wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/AsymmetricKeyWrapper", typeof (AsymmetricKeyWrapper));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this type as the owner of the bound members. The
		/// runtime compares them with the object's runtime type to choose between a virtual and a
		/// non-virtual Java call, which stops a managed override that calls base from looping back
		/// into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the given reference and later frees it.
		/// </summary>
		protected AsymmetricKeyWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyWrapper']/constructor[@name='AsymmetricKeyWrapper' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", "")]
		protected unsafe AsymmetricKeyWrapper (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V";

			// A handle is already set when Java created this object first and the runtime is
			// building its managed peer. Creating a second Java instance then would leave the pair
			// mismatched.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null algorithmId is passed to Java as a null reference, and the Java constructor
			// decides what that means.
			__args [0] = new JniArgumentValue (((object) algorithmId) == null ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmId).Handle);
			// Creation runs in two steps with the handle bound in between. This registers the
			// managed object as the peer before the Java constructor finishes, so any callback it
			// makes reaches this instance. TransferLocalRef hands the new local reference to the
			// wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate cb_getAlgorithmIdentifier;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that Java calls for getAlgorithmIdentifier on a managed subclass.
		/// It is built once, cached in the static field above and reused. It is found by name
		/// through the Register attribute, so it has no direct caller.
		/// </summary>
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the JNI caller, and the
			// wrapper must not free it.
			global::Org.Spongycastle.Operator.AsymmetricKeyWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.AsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference, which Java takes over when the native
			// call returns.
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyWrapper']/method[@name='getAlgorithmIdentifier' and count(parameter)=0]"
			[Register ("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler")]
			get {
				const string __id = "getAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				// Each read calls into Java again, because nothing is cached on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference and releases it.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
#pragma warning disable 0169
		static Delegate GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler ()
		{
			if (cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ == null)
				cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_);
			return cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		}

		/// <summary>
		/// Carries Java calls to generateWrappedKey on a managed subclass. It maps this and the key
		/// to their managed peers, runs the C# override and copies the returned bytes into a new
		/// Java byte array.
		/// </summary>
		static IntPtr n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Operator.AsymmetricKeyWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.AsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.GenericKey p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GenerateWrappedKey (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyWrapper']/method[@name='generateWrappedKey' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.GenericKey']]"
		[Register ("generateWrappedKey", "(Lorg/spongycastle/operator/GenericKey;)[B", "GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler")]
		public abstract byte[] GenerateWrappedKey (global::Org.Spongycastle.Operator.GenericKey p0);

	}

	[global::Android.Runtime.Register ("org/spongycastle/operator/AsymmetricKeyWrapper", DoNotGenerateAcw=true)]
	internal class AsymmetricKeyWrapperInvoker : AsymmetricKeyWrapper {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/AsymmetricKeyWrapper", typeof (AsymmetricKeyWrapperInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime builds this class for a Java object whose class has no managed binding,
		/// because the abstract base cannot be instantiated.
		/// </summary>
		public AsymmetricKeyWrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyWrapper']/method[@name='generateWrappedKey' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.GenericKey']]"
		[Register ("generateWrappedKey", "(Lorg/spongycastle/operator/GenericKey;)[B", "GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler")]
		public override unsafe byte[] GenerateWrappedKey (global::Org.Spongycastle.Operator.GenericKey p0)
		{
			const string __id = "generateWrappedKey.(Lorg/spongycastle/operator/GenericKey;)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Abstract dispatch always calls the method virtually on the Java object, so the
			// implementation in the object's own Java class runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The Java byte array is copied into a new managed array, and its local reference is
			// released.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
