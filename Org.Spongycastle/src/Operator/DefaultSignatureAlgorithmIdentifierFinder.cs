/*
 * Exposes a Java signature-algorithm-identifier finder to managed code as a peer object. A managed
 * call to Find crosses into Java through the shared JNI member table in _members. The static
 * handler and callback let Java dispatch back into a managed subclass that overrides Find.
 * Construction first creates the Java instance and binds its handle, and only then runs the Java
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator {

	/// <summary>
	/// <para>A default signature algorithm identifier finder.</para>
	/// </summary>
	/// <java-name>org/spongycastle/operator/DefaultSignatureAlgorithmIdentifierFinder</java-name>
	[global::Android.Runtime.Register("org/spongycastle/operator/DefaultSignatureAlgorithmIdentifierFinder", DoNotGenerateAcw=true)]
	public class DefaultSignatureAlgorithmIdentifierFinder : global::Java.Lang.Object, global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder {

		/// <summary>
		/// JNI class handle for the Java type, read from the shared member table instead of being
		/// looked up on each call.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used when a Java object already exists: it wraps the given reference, with transfer
		/// deciding ownership, and creates no new Java instance.
		/// </summary>
		protected DefaultSignatureAlgorithmIdentifierFinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance; it caches the Java class and the method IDs, keyed by JNI name
		/// and signature.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/operator/DefaultSignatureAlgorithmIdentifierFinder", typeof (DefaultSignatureAlgorithmIdentifierFinder));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultSignatureAlgorithmIdentifierFinder']/constructor[@name='DefaultSignatureAlgorithmIdentifierFinder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DefaultSignatureAlgorithmIdentifierFinder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so construction
			// stops here and no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			// Passing GetType() lets a managed subclass have its own Java type allocated. The
			// handle is set before FinishCreateInstance runs the Java constructor, so the peer is
			// already bound while that constructor runs.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Delegate built on first request and shared across instances. The name in the Register
		/// attribute points the runtime to it as the native implementation of find.
		/// </summary>
		static Delegate cb_find_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFind_Ljava_lang_String_Handler ()
		{
			if (cb_find_Ljava_lang_String_ == null)
				cb_find_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Find_Ljava_lang_String_);
			return cb_find_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls find on an object backed by a managed peer. It looks up the peer
		/// and the string without taking over Java's references, runs the managed Find, and returns
		/// a new local reference to the result.
		/// </summary>
		static IntPtr n_Find_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sigAlgName)
		{
			global::Org.Spongycastle.Operator.DefaultSignatureAlgorithmIdentifierFinder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.DefaultSignatureAlgorithmIdentifierFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string sigAlgName = JNIEnv.GetString (native_sigAlgName, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Find (sigAlgName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='DefaultSignatureAlgorithmIdentifierFinder']/method[@name='find' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("find", "(Ljava/lang/String;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFind_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier Find (string sigAlgName)
		{
			const string __id = "find.(Ljava/lang/String;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
			// The Java string is a local reference owned by this method. The finally block deletes
			// it even when the Java call throws.
			IntPtr native_sigAlgName = JNIEnv.NewString (sigAlgName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sigAlgName);
				// Virtual dispatch, so a Java-side override of find runs. The returned local
				// reference is handed to the wrapper, which takes ownership of it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_sigAlgName);
			}
		}

	}
}
