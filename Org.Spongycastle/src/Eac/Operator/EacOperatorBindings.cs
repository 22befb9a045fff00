using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac.Operator {

	/// <summary>
	/// Lets managed code call a Java object that implements the verifier interface through the
	/// managed interface IEACSignatureVerifier. DoNotGenerateAcw means no Java-side wrapper class
	/// is produced for this type, because it only forwards calls to an object that already exists
	/// in Java.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/eac/operator/EACSignatureVerifier", DoNotGenerateAcw=true)]
	internal class IEACSignatureVerifierInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier {
		/// <summary>
		/// Member cache for the Java interface type. The static java_class_ref reads its class
		/// handle, and ThresholdType reads its managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/eac/operator/EACSignatureVerifier", typeof (IEACSignatureVerifierInvoker));

		/// <summary>
		/// Handle of the Java interface class itself. Validate uses it before any instance field
		/// exists, so it cannot rely on class_ref.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class of the wrapped object, not the interface class, so
		/// lookups are made against the class that actually implements the methods.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. The constructor sets it
		/// and Dispose releases it, and every method ID lookup below depends on it. A local
		/// reference would not outlive the native frame that created it.
		/// </summary>
		nint class_ref;

		public static global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base class takes the handle. A Java
		/// object that does not implement the interface is therefore rejected with
		/// InvalidCastException before the wrapper owns anything.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				          global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.eac.operator.EACSignatureVerifier"));
			return handle;
		}
		
		/// <summary>
		/// Releases the class reference at most once: the field is zeroed after deletion, so a
		/// second Dispose skips the delete. Only then does the base class release the instance
		/// handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// transfer tells the base class whether this wrapper now owns the incoming handle or only
		/// borrows it.
		/// </summary>
		public IEACSignatureVerifierInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one and the
			// local one is dropped at once, so no local reference slot stays in use for the
			// object's lifetime.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate that Java can call into. It is built on the first call to the handler getter
		/// below and then reused. Holding it in a static field keeps it reachable while the type is
		/// loaded.
		/// </summary>
		static Delegate cb_getOutputStream;
#pragma warning disable 0169
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
			return cb_getOutputStream;
		}

		/// <summary>
		/// Entry point for a call coming from Java. It finds the managed peer for the Java object
		/// without taking ownership, because the JNI caller still owns that reference. It then
		/// reads OutputStream and turns the managed Stream into a new Java local reference for the
		/// caller.
		/// </summary>
		static nint n_GetOutputStream (nint jnienv, nint native__this)
		{
			global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.OutputStream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance. It is looked up against class_ref on the first read, and
		/// later reads reuse it.
		/// </summary>
		IntPtr id_getOutputStream;
		public global::System.IO.Stream OutputStream {
			get {
				if (id_getOutputStream == IntPtr.Zero)
					id_getOutputStream = JNIEnv.GetMethodID (class_ref, "getOutputStream", "()Ljava/io/OutputStream;");
				// CallObjectMethod yields a local reference. TransferLocalRef makes the resulting
				// Stream wrapper responsible for releasing it, so it is not deleted here.
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOutputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUsageIdentifier;
#pragma warning disable 0169
		static Delegate GetGetUsageIdentifierHandler ()
		{
			if (cb_getUsageIdentifier == null)
				cb_getUsageIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUsageIdentifier);
			return cb_getUsageIdentifier;
		}

		/// <summary>
		/// Same path as n_GetOutputStream: the incoming peer is borrowed, the property is read, and
		/// the result goes back to Java as a new local reference.
		/// </summary>
		static nint n_GetUsageIdentifier (nint jnienv, nint native__this)
		{
			global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UsageIdentifier);
		}
#pragma warning restore 0169

		IntPtr id_getUsageIdentifier;
		public global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier UsageIdentifier {
			get {
				if (id_getUsageIdentifier == IntPtr.Zero)
					id_getUsageIdentifier = JNIEnv.GetMethodID (class_ref, "getUsageIdentifier", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;");
				// The Java result is a local reference whose ownership passes to the returned
				// ASN1ObjectIdentifier wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (JNIEnv.CallObjectMethod  (Handle, id_getUsageIdentifier), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_verify_arrayB;
#pragma warning disable 0169
		static Delegate GetVerify_arrayBHandler ()
		{
			if (cb_verify_arrayB == null)
				cb_verify_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Verify_arrayB);
			return cb_verify_arrayB;
		}

		/// <summary>
		/// Java-to-managed bridge for Verify. The Java byte array is copied into a new managed
		/// array before the call. Afterwards the managed array is copied back, so changes the
		/// managed implementation made to the buffer reach the Java caller's array. A null array
		/// skips the copy-back.
		/// </summary>
		static bool n_Verify_arrayB (nint jnienv, nint native__this, nint native_p0)
		{
			global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.Verify (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_verify_arrayB;
		/// <summary>
		/// Managed-to-Java call. p0 is copied into a new Java array, and after the call that Java
		/// array is copied back into p0, so changes made by the Java side show up in the caller's
		/// buffer. When p0 is null, nothing is copied back and no local reference is deleted.
		/// </summary>
		public unsafe bool Verify (byte[] p0)
		{
			if (id_verify_arrayB == IntPtr.Zero)
				id_verify_arrayB = JNIEnv.GetMethodID (class_ref, "verify", "([B)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Argument block on the stack. It only has to live for the duration of
			// CallBooleanMethod.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_verify_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

	}

	/// <summary>
	/// Wraps a Java object implementing the signer interface. It follows the verifier invoker's
	/// pattern: Validate before construction, a global class reference freed in Dispose, and method
	/// IDs cached per instance. It adds GetSignature.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/eac/operator/EACSigner", DoNotGenerateAcw=true)]
	internal class IEACSignerInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Eac.Operator.IEACSigner {
		/// <summary>
		/// Member cache for the Java signer interface type. Validate and ThresholdType use it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/eac/operator/EACSigner", typeof (IEACSignerInvoker));

		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the concrete class of the wrapped object, held in class_ref, as the threshold
		/// class.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class. The constructor creates it, Dispose frees
		/// it, and the method ID lookups for OutputStream, UsageIdentifier and GetSignature need
		/// it.
		/// </summary>
		nint class_ref;

		public static global::Org.Spongycastle.Eac.Operator.IEACSigner GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSigner> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles that do not implement the Java signer interface before the base
		/// constructor stores them.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				          global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.eac.operator.EACSigner"));
			return handle;
		}
		
		/// <summary>
		/// Zeroing after the delete makes repeated Dispose calls harmless for the class reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference is turned into a global one and the local one is released
		/// straight away.
		/// </summary>
		public IEACSignerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate that is built once on demand. Java calls into getOutputStream through
		/// it.
		/// </summary>
		static Delegate cb_getOutputStream;
#pragma warning disable 0169
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
			return cb_getOutputStream;
		}

		/// <summary>
		/// Borrows the peer for the incoming Java reference and returns its stream as a new Java
		/// local reference.
		/// </summary>
		static nint n_GetOutputStream (nint jnienv, nint native__this)
		{
			global::Org.Spongycastle.Eac.Operator.IEACSigner __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSigner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.OutputStream);
		}
#pragma warning restore 0169

		IntPtr id_getOutputStream;
		public global::System.IO.Stream OutputStream {
			get {
				if (id_getOutputStream == IntPtr.Zero)
					id_getOutputStream = JNIEnv.GetMethodID (class_ref, "getOutputStream", "()Ljava/io/OutputStream;");
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOutputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUsageIdentifier;
#pragma warning disable 0169
		static Delegate GetGetUsageIdentifierHandler ()
		{
			if (cb_getUsageIdentifier == null)
				cb_getUsageIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUsageIdentifier);
			return cb_getUsageIdentifier;
		}

		/// <summary>
		/// Borrows the peer and hands its UsageIdentifier back to Java as a new local reference.
		/// </summary>
		static nint n_GetUsageIdentifier (nint jnienv, nint native__this)
		{
			global::Org.Spongycastle.Eac.Operator.IEACSigner __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSigner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UsageIdentifier);
		}
#pragma warning restore 0169

		IntPtr id_getUsageIdentifier;
		public global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier UsageIdentifier {
			get {
				if (id_getUsageIdentifier == IntPtr.Zero)
					id_getUsageIdentifier = JNIEnv.GetMethodID (class_ref, "getUsageIdentifier", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;");
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (JNIEnv.CallObjectMethod  (Handle, id_getUsageIdentifier), JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Java-to-managed bridge for GetSignature. The managed byte array returned by the peer is
		/// copied into a new Java array, and its local reference is returned to the caller.
		/// </summary>
		static nint n_GetSignature (nint jnienv, nint native__this)
		{
			global::Org.Spongycastle.Eac.Operator.IEACSigner __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSigner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSignature ());
		}
#pragma warning restore 0169

		IntPtr id_getSignature;
		/// <summary>
		/// Managed-to-Java call. The method ID is resolved once against class_ref and reused on
		/// later calls.
		/// </summary>
		public unsafe byte[] GetSignature ()
		{
			if (id_getSignature == IntPtr.Zero)
				id_getSignature = JNIEnv.GetMethodID (class_ref, "getSignature", "()[B");
			// GetArray copies the Java byte array into a fresh managed array. With
			// TransferLocalRef it also takes over the local reference returned by
			// CallObjectMethod.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSignature), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}

}

namespace Org.Spongycastle.Eac.Operator.Jcajce {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.eac.operator.jcajce']/class[@name='JcaEACSignatureVerifierBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/eac/operator/jcajce/JcaEACSignatureVerifierBuilder", DoNotGenerateAcw=true)]
	public class JcaEACSignatureVerifierBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Member cache for the Java builder class. Construction and every call that goes to Java
		/// (Build and both SetProvider overloads) use its InstanceMethods.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/eac/operator/jcajce/JcaEACSignatureVerifierBuilder", typeof (JcaEACSignatureVerifierBuilder));

		/// <summary>
		/// Unlike the invokers, the builder has no per-instance class reference. Its class handle
		/// always comes from the member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the builder class itself, because this type wraps that concrete class rather than
		/// an interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java builder object is wrapped instead of a new one being created.
		/// </summary>
		protected JcaEACSignatureVerifierBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac.operator.jcajce']/class[@name='JcaEACSignatureVerifierBuilder']/constructor[@name='JcaEACSignatureVerifierBuilder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JcaEACSignatureVerifierBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached to this peer. Creating
			// another one would leave one of the two without its managed peer.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// Creates the Java object for the runtime type of this instance and attaches it as
				// this wrapper's handle before the Java "()V" constructor runs. Calls back into
				// managed code during Java construction can therefore already find this peer.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static delegate for calls from Java to build. It is created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_Handler ()
		{
			if (cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_ == null)
				cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_);
			return cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed bridge. The receiver and both arguments are borrowed, not owned, and the
		/// call goes through the virtual Build, so a managed override is the one that runs. The
		/// returned verifier is handed back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_usageOid, IntPtr native_pubKey)
		{
			global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier usageOid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_usageOid, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.IPublicKey pubKey = Java.Lang.Object.GetObject<Java.Security.IPublicKey> (native_pubKey, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier __ret = __this.Build (usageOid, pubKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac.operator.jcajce']/class[@name='JcaEACSignatureVerifierBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='java.security.PublicKey']]"
		[global::Android.Runtime.Register ("build", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/PublicKey;)Lorg/spongycastle/eac/operator/EACSignatureVerifier;", "GetBuild_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_Handler")]
		public virtual unsafe global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier Build (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier usageOid, global::Java.Security.IPublicKey pubKey)
		{
			// Key for the member cache, written as the Java method name followed by its JNI
			// signature. It must match the Register attribute above, or the lookup will find no
			// method.
			const string __id = "build.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/PublicKey;)Lorg/spongycastle/eac/operator/EACSignatureVerifier;";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((usageOid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usageOid).Handle);
			__args [1] = new JniArgumentValue ((pubKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pubKey).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned Java verifier is a local reference whose ownership passes to the
			// managed wrapper.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the String overload of setProvider, built once on demand.
		/// </summary>
		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument into a managed string without taking ownership. It
		/// then calls the virtual SetProvider and returns the resulting builder to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder __ret = __this.SetProvider (providerName);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac.operator.jcajce']/class[@name='JcaEACSignatureVerifierBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignatureVerifierBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder SetProvider (string providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignatureVerifierBuilder;";
			// Creates a Java string for the provider name. The finally block deletes this local
			// reference even if the Java call throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps whatever builder the Java method returns, so calls can be chained.
				// Ownership of its local reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Delegate for the Provider overload of setProvider, built once on demand.
		/// </summary>
		static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Borrows the receiver and the Provider argument, calls the virtual managed SetProvider,
		/// and returns the resulting builder to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder __ret = __this.SetProvider (provider);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac.operator.jcajce']/class[@name='JcaEACSignatureVerifierBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignatureVerifierBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder SetProvider (global::Java.Security.Provider provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignatureVerifierBuilder;";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is passed to Java as a zero handle, that is, as null.
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java result is again a local reference whose ownership goes to the returned
			// builder wrapper.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.Jcajce.JcaEACSignatureVerifierBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
