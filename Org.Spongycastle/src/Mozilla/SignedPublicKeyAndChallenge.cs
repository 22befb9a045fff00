/*
 * Wraps a Java object of the class named in its registration, giving managed code its challenge
 * string, public-key info, encoded bytes, ASN.1 forms and signature checks. Each managed member
 * marshals its arguments into JNI values, calls the Java method through the shared _members table,
 * and converts or wraps the result. Each n_ callback does the reverse so Java can reach a managed
 * override; its delegate is built on first request and cached in a static field. The protected
 * SpkacSeq property reads and writes a Java field directly. JcaSignedPublicKeyAndChallenge builds
 * on this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Mozilla {
	[Register ("org/spongycastle/mozilla/SignedPublicKeyAndChallenge", DoNotGenerateAcw = true)]
	public class SignedPublicKeyAndChallenge : Java.Lang.Object, Org.Spongycastle.Util.IEncodable {
		/// <summary>
		/// Cached callback delegates, one per overridable Java method. Each is null until its
		/// Get...Handler runs and is reused after that.
		/// </summary>
		static Delegate cb_getChallenge;
		static Delegate cb_getPublicKeyAndChallenge;
		static Delegate cb_getSubjectPublicKeyInfo;
		static Delegate cb_getEncoded;
		static Delegate cb_getPublicKey_Ljava_lang_String_;
		static Delegate cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_;
		static Delegate cb_toASN1Primitive;
		static Delegate cb_toASN1Structure;
		static Delegate cb_verify;
		static Delegate cb_verify_Ljava_lang_String_;

		/// <summary>
		/// Peer-member table for this Java class. Every field, constructor and method signature
		/// string below is looked up through it; the subclass keeps a separate table of its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/mozilla/SignedPublicKeyAndChallenge", typeof (SignedPublicKeyAndChallenge));

		/// <summary>
		/// Exposes the Java field spkacSeq to subclasses. Every get and set crosses JNI, and
		/// nothing is cached on the managed side.
		/// </summary>
		[Register ("spkacSeq")]
		protected Org.Spongycastle.Asn1.Mozilla.SignedPublicKeyAndChallenge SpkacSeq {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("spkacSeq.Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;", this);
				// The field value arrives as a local reference, and the returned wrapper takes it
				// over.
				return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.Mozilla.SignedPublicKeyAndChallenge> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The value is turned into a new local reference used only for the SetValue call.
				// It is freed in finally, even if the write throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("spkacSeq.Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base peer machinery this class's Java handle
		/// and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without calling any Java constructor. The transfer flag
		/// says whether this wrapper takes over the reference.
		/// </summary>
		protected SignedPublicKeyAndChallenge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "([B)V", "")]
		public unsafe SignedPublicKeyAndChallenge (byte[] bytes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this object.
			if (Handle != IntPtr.Zero)
				return;

			// The bytes go to Java as a fresh array local reference, and its contents are copied
			// back into bytes once construction ends.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// The handle is set between StartCreateInstance and FinishCreateInstance, so the
				// wrapper owns the new Java object's reference before construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copy-back and release happen even when construction throws, but only for a
				// non-null array.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		/// <summary>
		/// Builds the Java object from an ASN.1 structure object; this constructor is open only to
		/// subclasses.
		/// </summary>
		[Register (".ctor", "(Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;)V", "")]
		protected unsafe SignedPublicKeyAndChallenge (Org.Spongycastle.Asn1.Mozilla.SignedPublicKeyAndChallenge @struct) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null structure is passed to Java as a null reference. Otherwise the structure's
			// own handle is used, so no local reference needs freeing here.
			__args [0] = new JniArgumentValue (@struct == null ? IntPtr.Zero : @struct.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;)V", this, __args);
		}

		static Delegate GetGetChallengeHandler ()
		{
			if (cb_getChallenge == null)
				cb_getChallenge = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetChallenge));
			return cb_getChallenge;
		}

		static IntPtr n_GetChallenge (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is handed back to Java as a new Java string local reference.
			return JNIEnv.NewString (__this.Challenge);
		}

		public virtual unsafe string Challenge {
			[Register ("getChallenge", "()Ljava/lang/String;", "GetGetChallengeHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getChallenge.()Ljava/lang/String;", this, null);
				// Converts the returned Java string to a managed string and releases its local
				// reference, as TransferLocalRef directs.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPublicKeyAndChallengeHandler ()
		{
			if (cb_getPublicKeyAndChallenge == null)
				cb_getPublicKeyAndChallenge = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPublicKeyAndChallenge));
			return cb_getPublicKeyAndChallenge;
		}

		static IntPtr n_GetPublicKeyAndChallenge (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the other object-returning callbacks, this gives Java a new local reference to
			// whatever the managed property returns.
			return JNIEnv.ToLocalJniHandle (__this.PublicKeyAndChallenge);
		}

		public virtual unsafe Org.Spongycastle.Asn1.Mozilla.PublicKeyAndChallenge PublicKeyAndChallenge {
			[Register ("getPublicKeyAndChallenge", "()Lorg/spongycastle/asn1/mozilla/PublicKeyAndChallenge;", "GetGetPublicKeyAndChallengeHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKeyAndChallenge.()Lorg/spongycastle/asn1/mozilla/PublicKeyAndChallenge;", this, null);
				return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.Mozilla.PublicKeyAndChallenge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSubjectPublicKeyInfoHandler ()
		{
			if (cb_getSubjectPublicKeyInfo == null)
				cb_getSubjectPublicKeyInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSubjectPublicKeyInfo));
			return cb_getSubjectPublicKeyInfo;
		}

		static IntPtr n_GetSubjectPublicKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubjectPublicKeyInfo);
		}

		public virtual unsafe Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo SubjectPublicKeyInfo {
			[Register ("getSubjectPublicKeyInfo", "()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;", "GetGetSubjectPublicKeyInfoHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSubjectPublicKeyInfo.()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;", this, null);
				return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEncoded));
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte array is copied into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.GetEncoded ());
		}

		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEncoded.()[B", this, null);
			// The Java byte[] is copied into a new managed array, and its local reference is
			// released.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// GetPublicKey(string), its handler and its callback all carry Obsolete. The provider
		/// string is passed straight through to Java.
		/// </summary>
		[Obsolete]
		static Delegate GetGetPublicKey_Ljava_lang_String_Handler ()
		{
			if (cb_getPublicKey_Ljava_lang_String_ == null)
				cb_getPublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetPublicKey_Ljava_lang_String_));
			return cb_getPublicKey_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_GetPublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var provider = JNIEnv.GetString (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPublicKey (provider));
		}

		[Obsolete ("deprecated")]
		[Register ("getPublicKey", "(Ljava/lang/String;)Ljava/security/PublicKey;", "GetGetPublicKey_Ljava_lang_String_Handler")]
		public virtual unsafe Java.Security.IPublicKey GetPublicKey (string provider)
		{
			// The provider string travels as a Java string local reference, which is deleted in
			// finally whether the call returns or throws.
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_provider);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKey.(Ljava/lang/String;)Ljava/security/PublicKey;", this, __args);
				return Java.Lang.Object.GetObject<Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_provider);
			}
		}

		static Delegate GetIsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_Handler ()
		{
			if (cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ == null)
				cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_));
			return cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_;
		}

		/// <summary>
		/// Java-to-managed entry for isSignatureValid. The object and the verifier provider are
		/// both looked up without taking ownership of Java's references, and the bool goes back
		/// unchanged.
		/// </summary>
		static bool n_IsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifierProvider)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var verifierProvider = Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IContentVerifierProvider> (native_verifierProvider, JniHandleOwnership.DoNotTransfer);
			return __this.IsSignatureValid (verifierProvider);
		}

		[Register ("isSignatureValid", "(Lorg/spongycastle/operator/ContentVerifierProvider;)Z", "GetIsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_Handler")]
		public virtual unsafe bool IsSignatureValid (Org.Spongycastle.Operator.IContentVerifierProvider verifierProvider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The verifier provider is an interface, so it is cast to Java.Lang.Object to get its
			// handle. Any non-null implementation passed here must derive from Java.Lang.Object,
			// or the cast throws. Null becomes a null Java reference.
			__args [0] = new JniArgumentValue (verifierProvider == null ? IntPtr.Zero : ((Java.Lang.Object) verifierProvider).Handle);
			// The Java boolean is returned directly, so no reference is created for the result.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSignatureValid.(Lorg/spongycastle/operator/ContentVerifierProvider;)Z", this, __args);
		}

		[Obsolete]
		static Delegate GetToASN1PrimitiveHandler ()
		{
			if (cb_toASN1Primitive == null)
				cb_toASN1Primitive = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToASN1Primitive));
			return cb_toASN1Primitive;
		}

		[Obsolete]
		static IntPtr n_ToASN1Primitive (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Primitive ());
		}

		[Obsolete ("deprecated")]
		[Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler")]
		public virtual unsafe Org.Spongycastle.Asn1.ASN1Primitive ToASN1Primitive ()
		{
			// Returns the Java ASN1Primitive as a wrapper, taking ownership of its local
			// reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toASN1Primitive.()Lorg/spongycastle/asn1/ASN1Primitive;", this, null);
			return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToASN1Structure));
			return cb_toASN1Structure;
		}

		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}

		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;", "GetToASN1StructureHandler")]
		public virtual unsafe Org.Spongycastle.Asn1.Mozilla.SignedPublicKeyAndChallenge ToASN1Structure ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toASN1Structure.()Lorg/spongycastle/asn1/mozilla/SignedPublicKeyAndChallenge;", this, null);
			// The result is the ASN.1 structure type
			// Org.Spongycastle.Asn1.Mozilla.SignedPublicKeyAndChallenge, a different class from
			// this one despite the shared simple name.
			return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.Mozilla.SignedPublicKeyAndChallenge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Obsolete]
		static Delegate GetVerifyHandler ()
		{
			if (cb_verify == null)
				cb_verify = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_Verify));
			return cb_verify;
		}

		[Obsolete]
		static bool n_Verify (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Verify, so a subclass override is the one Java reaches.
			return __this.Verify ();
		}

		[Obsolete ("deprecated")]
		[Register ("verify", "()Z", "GetVerifyHandler")]
		public virtual unsafe bool Verify ()
		{
			// With no arguments to marshal, null is passed as the argument pointer.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.()Z", this, null);
		}

		[Obsolete]
		static Delegate GetVerify_Ljava_lang_String_Handler ()
		{
			if (cb_verify_Ljava_lang_String_ == null)
				cb_verify_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_Verify_Ljava_lang_String_));
			return cb_verify_Ljava_lang_String_;
		}

		[Obsolete]
		static bool n_Verify_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = Java.Lang.Object.GetObject<SignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider string is read from Java without taking over its reference, since the
			// Java caller still owns it.
			var provider = JNIEnv.GetString (native_provider, JniHandleOwnership.DoNotTransfer);
			return __this.Verify (provider);
		}

		[Obsolete ("deprecated")]
		[Register ("verify", "(Ljava/lang/String;)Z", "GetVerify_Ljava_lang_String_Handler")]
		public virtual unsafe bool Verify (string provider)
		{
			// As in GetPublicKey(string), the Java string made here is freed in finally once the
			// boolean call returns or throws.
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_provider);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.(Ljava/lang/String;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_provider);
			}
		}
	}
}
