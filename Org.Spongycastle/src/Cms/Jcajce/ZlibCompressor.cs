/*
 * Wraps the Java class org/spongycastle/cms/jcajce/ZlibCompressor, an IOutputCompressor, for
 * managed code. Its two members call Java through the shared _members table. AlgorithmIdentifier
 * returns the identifier Java reports. GetOutputStream hands Java a managed stream and returns the
 * Java stream that comes back, wrapped as a managed Stream. The n_ callbacks and their cached
 * delegates serve the reverse direction, so Java can reach overrides in managed subclasses. The
 * public constructor creates the backing Java object unless one already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce {
	/// <java-name>org/spongycastle/cms/jcajce/ZlibCompressor</java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/ZlibCompressor", DoNotGenerateAcw=true)]
	public class ZlibCompressor : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IOutputCompressor {

		static Delegate? cb_getAlgorithmIdentifier;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		/// <summary>
		/// Java-to-managed path for getAlgorithmIdentifier: it reads the managed property and
		/// returns its object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.Jcajce.ZlibCompressor __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.ZlibCompressor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_getOutputStream_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetGetOutputStream_Ljava_io_OutputStream_Handler ()
		{
			if (cb_getOutputStream_Ljava_io_OutputStream_ == null)
				cb_getOutputStream_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOutputStream_Ljava_io_OutputStream_);
			return cb_getOutputStream_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Java passes a java.io.OutputStream, which managed code sees as a Stream. The Stream the
		/// override returns is adapted back into a Java OutputStream handle.
		/// </summary>
		static IntPtr n_GetOutputStream_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_comOut)
		{
			global::Org.Spongycastle.Cms.Jcajce.ZlibCompressor __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.ZlibCompressor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? comOut = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_comOut, JniHandleOwnership.DoNotTransfer);
			var __ret = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.GetOutputStream (comOut));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls Java getAlgorithmIdentifier and wraps the object it returns; nothing is
		/// cached on the managed side.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? AlgorithmIdentifier {
			[global::Android.Runtime.Register ("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler")]
			get {
				const string __id = "getAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='ZlibCompressor']/method[@name='getOutputStream' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("getOutputStream", "(Ljava/io/OutputStream;)Ljava/io/OutputStream;", "GetGetOutputStream_Ljava_io_OutputStream_Handler")]
		public virtual unsafe global::System.IO.Stream GetOutputStream (global::System.IO.Stream comOut)
		{
			// comOut is exposed to Java as an OutputStream through an adapter handle, which is
			// deleted in finally. The Java result is wrapped as a Stream that takes over its local
			// reference.
			const string __id = "getOutputStream.(Ljava/io/OutputStream;)Ljava/io/OutputStream;";
			IntPtr native_comOut = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (comOut);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_comOut);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_comOut);
			}
		}

		/// <summary>
		/// Peer-member table for the Java class; the property and method above look up their ids
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/ZlibCompressor", typeof (ZlibCompressor));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected ZlibCompressor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ZlibCompressor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this wrapper is being built for a Java instance that
			// already exists, and then nothing more is needed. Otherwise StartCreateInstance
			// obtains a Java object for the no-argument constructor, SetHandle binds this wrapper
			// to it and takes over the local reference, and FinishCreateInstance completes the
			// construction.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
