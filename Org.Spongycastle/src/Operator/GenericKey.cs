/*
 * Wraps a Java key that pairs an optional algorithm identifier with a representation, which is
 * either a byte array or a general Java object. Three constructors build the Java instance from
 * managed arguments and send each null argument as a zero handle. Two read-only properties forward
 * to the Java getters. Each getter has a cached delegate and a static callback, so a managed
 * subclass can override it and still be reached from Java. Each constructor binds the new handle
 * before running the Java constructor, and returns early if a handle is already bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator {

	/// <summary>
	/// <para>A basic generic key for symmetric key encryptors or generators.</para>
	/// </summary>
	/// <java-name>org/spongycastle/operator/GenericKey</java-name>
	[global::Android.Runtime.Register("org/spongycastle/operator/GenericKey", DoNotGenerateAcw=true)]
	public class GenericKey : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for the Java key type, taken from the shared member table.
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
		/// Wraps an existing Java object by reference; transfer decides whether this peer takes
		/// ownership of that reference.
		/// </summary>
		protected GenericKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type cache of the Java class and the constructor and method IDs, shared by all
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/operator/GenericKey", typeof (GenericKey));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='GenericKey']/constructor[@name='GenericKey' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe GenericKey (global::Java.Lang.Object? representation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-bound handle ends construction, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null representation is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((representation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) representation).Handle);
			global::Java.Interop.JniObjectReference reference;
			// The same argument block goes to both steps: StartCreateInstance allocates the object
			// and FinishCreateInstance runs the one-argument Java constructor.
			reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='GenericKey']/constructor[@name='GenericKey' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)V", "")]
		public unsafe GenericKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? algorithmIdentifier, byte[]? representation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array owned by this constructor; for
			// example, a 16-byte key becomes a 16-element Java array.
			IntPtr native_representation = global::Android.Runtime.JNIEnv.NewArray (representation);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null identifier becomes a zero handle; the byte array goes as its own local
				// reference.
				__args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
				__args [1] = new JniArgumentValue (native_representation);
				global::Java.Interop.JniObjectReference reference;
				reference = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)V", GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)V", this, __args);
			} finally {
				// After the Java constructor runs, the Java array contents are copied back into
				// the caller's array, so any change Java made is visible there, and then the local
				// reference is released. A null array skips both steps.
				if (representation != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_representation, representation);
					JNIEnv.DeleteLocalRef (native_representation);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='GenericKey']/constructor[@name='GenericKey' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='java.lang.Object']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/lang/Object;)V", "")]
		protected unsafe GenericKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? algorithmIdentifier, global::Java.Lang.Object? representation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the other constructors, an already-bound handle stops construction. This one
			// accepts any Java object as the representation, and only subclasses can call it.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
			// Either argument may be null and is then passed as a zero handle.
			__args [1] = new JniArgumentValue ((representation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) representation).Handle);
			global::Java.Interop.JniObjectReference reference;
			reference = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/lang/Object;)V", GetType (), __args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/lang/Object;)V", this, __args);
		}

		/// <summary>
		/// Delegate created on first request and cached for the whole type, then registered for
		/// getAlgorithmIdentifier so Java can reach a managed override.
		/// </summary>
		static Delegate cb_getAlgorithmIdentifier;
#pragma warning disable 0169
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		/// <summary>
		/// Runs when Java calls getAlgorithmIdentifier on a managed peer. It finds the peer without
		/// taking Java's reference, reads the managed property, which may be overridden, and
		/// returns a new local reference.
		/// </summary>
		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.GenericKey __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls the Java getter again; the managed side keeps no copy of the result.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='GenericKey']/method[@name='getAlgorithmIdentifier' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler")]
			get {
				const string __id = "getAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				try {

					// Virtual call, so a Java-side override of getAlgorithmIdentifier is honored.
					// GetObject then takes ownership of the returned local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getRepresentation, created on first request, through which Java
		/// dispatches to a managed override.
		/// </summary>
		static Delegate cb_getRepresentation;
#pragma warning disable 0169
		static Delegate GetGetRepresentationHandler ()
		{
			if (cb_getRepresentation == null)
				cb_getRepresentation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRepresentation);
			return cb_getRepresentation;
		}

		/// <summary>
		/// Java-to-managed entry for getRepresentation. It resolves the peer without taking
		/// ownership and hands Java a new local reference to the managed result.
		/// </summary>
		static IntPtr n_GetRepresentation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.GenericKey __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Representation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as a general Java object, so callers cast it to the concrete type they expect;
		/// like the other getter, each read goes to Java.
		/// </summary>
		public virtual unsafe global::Java.Lang.Object Representation {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='GenericKey']/method[@name='getRepresentation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRepresentation", "()Ljava/lang/Object;", "GetGetRepresentationHandler")]
			get {
				const string __id = "getRepresentation.()Ljava/lang/Object;";
				try {

					// Virtual call with no arguments; the returned local reference is passed to
					// the wrapper, which takes ownership of it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

	}
}
