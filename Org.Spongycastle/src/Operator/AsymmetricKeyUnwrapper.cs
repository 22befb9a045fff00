/*
 * Exposes an abstract Java key-unwrapping class to C# through JNI and supports calls in both
 * directions. Calls from C# go through the shared _members lookup, which finds each Java method by
 * a name-and-signature key and passes arguments and results as JNI references. Calls from Java
 * into a C# subclass arrive at the static n_ methods. The runtime reaches those through the
 * handler named in each Register attribute, and each handler caches its delegate in a cb_ field.
 * When Java hands over an object of this abstract type, AsymmetricKeyUnwrapperInvoker gives C# a
 * concrete wrapper whose GenerateUnwrappedKey forwards to the Java implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator {
	/// <java-name>
	/// org/spongycastle/operator/AsymmetricKeyUnwrapper
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/operator/AsymmetricKeyUnwrapper", DoNotGenerateAcw=true)]
	public abstract partial class AsymmetricKeyUnwrapper : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IKeyUnwrapper {
		/// <summary>
		/// Binds the Java class name to this type, then resolves and caches the class reference and
		/// the method IDs keyed by the __id strings below; all instances share it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/AsymmetricKeyUnwrapper", typeof (AsymmetricKeyUnwrapper));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared lookup rather than looked up
		/// again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper is declared for, so it can tell a C# subclass instance from a plain wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected AsymmetricKeyUnwrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegates for Java-to-C# callbacks, each created on first request by its Get...Handler
		/// and then reused.
		/// </summary>
		static Delegate cb_getAlgorithmIdentifier;
		
		static Delegate cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyUnwrapper']/constructor[@name='AsymmetricKeyUnwrapper' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", "")]
		protected unsafe AsymmetricKeyUnwrapper (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot on the stack; a null algorithmId is sent as a Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((algorithmId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmId).Handle);
			// GetType() is passed rather than this class so that a C# subclass can be mapped to
			// its own Java class; the handle is attached before FinishCreateInstance runs the Java
			// constructor, so the object is already bound to this instance during construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", GetType (), __args);
			// TransferLocalRef: this instance takes over the local reference returned by
			// StartCreateInstance, so it must not be freed elsewhere.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", this, __args);
		}

		/// <summary>
		/// Connector named in the Register attribute of AlgorithmIdentifier; builds the delegate
		/// for n_GetAlgorithmIdentifier only while cb_getAlgorithmIdentifier is null and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetGetAlgorithmIdentifierHandler ()
		{
			if (cb_getAlgorithmIdentifier == null)
				cb_getAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlgorithmIdentifier);
			return cb_getAlgorithmIdentifier;
		}

		/// <summary>
		/// Entry point for Java calls to getAlgorithmIdentifier on a C# subclass: it finds the
		/// managed peer without taking the JVM's reference, reads the overridable property and
		/// returns a new local reference that Java owns.
		/// </summary>
		static IntPtr n_GetAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Operator.AsymmetricKeyUnwrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.AsymmetricKeyUnwrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgorithmIdentifier);
		}

		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier AlgorithmIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyUnwrapper']/method[@name='getAlgorithmIdentifier' and count(parameter)=0]"
			[Register ("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler")]
			get {
				// The key must match the Java method's name and signature exactly, or the lookup
				// fails when the getter first runs.
				const string __id = "getAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
		
				// The Java result is a local reference that GetObject takes over and releases; a
				// Java null yields null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for generateUnwrappedKey, caching the delegate for n_GenerateUnwrappedKey
		/// after its first creation.
		/// </summary>
		static Delegate GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_generateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// Java-to-C# path for generateUnwrappedKey: p1 is a managed copy of the Java byte array,
		/// so after the C# override returns, its changes are written back into the Java array; a
		/// null Java array stays null and skips the copy.
		/// </summary>
		static IntPtr n_GenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Spongycastle.Operator.AsymmetricKeyUnwrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.AsymmetricKeyUnwrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateUnwrappedKey (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyUnwrapper']/method[@name='generateUnwrappedKey' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='byte[]']]"
		[Register ("generateUnwrappedKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;", "GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public abstract global::Org.Spongycastle.Operator.GenericKey GenerateUnwrappedKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, byte[] p1);
		
	}
	
	/// <summary>
	/// Concrete wrapper for Java objects of the abstract type; it supplies the abstract method by
	/// calling the Java implementation.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/operator/AsymmetricKeyUnwrapper", DoNotGenerateAcw=true)]
	internal class AsymmetricKeyUnwrapperInvoker : global::Org.Spongycastle.Operator.AsymmetricKeyUnwrapper {
		/// <summary>
		/// Keyed to the Invoker type, so ManagedPeerType, and with it ThresholdType, names this
		/// class rather than the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/AsymmetricKeyUnwrapper", typeof (AsymmetricKeyUnwrapperInvoker));
		
		public AsymmetricKeyUnwrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='AsymmetricKeyUnwrapper']/method[@name='generateUnwrappedKey' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='byte[]']]"
		[Register ("generateUnwrappedKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;", "GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public override unsafe global::Org.Spongycastle.Operator.GenericKey GenerateUnwrappedKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, byte[] p1)
		{
			// Copies the managed bytes into a new Java array; of the two argument slots, [0] holds
			// the algorithm identifier (a Java null if p0 is null) and [1] holds that array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				const string __id = "generateUnwrappedKey.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;";
		
				// Dispatches to the Java object's own implementation of the abstract method, then
				// GetObject takes over the returned local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws: it copies back whatever Java wrote into the
				// array so p1 reflects it, then frees the local reference; with a null p1 there is
				// nothing to copy or free.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}
		
	}
}
