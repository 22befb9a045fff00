/*
 * Wraps the Java class org/spongycastle/pkcs/PKCS10CertificationRequest for managed code. Each
 * constructor and member sends its call over JNI to the Java method named by the signature string
 * in its __id constant, then wraps or copies the result back into managed objects. One static
 * JniPeerMembers instance links the managed type to the Java class, and every call shares it. For
 * calls coming from Java, each member has a lazily built delegate, returned by the Get...Handler
 * method named in its Register attribute, and an n_ function. The n_ function finds the managed
 * wrapper for the incoming handle and calls the virtual member, so a managed override runs. Arrays
 * cross the boundary by copying, through JNIEnv.NewArray and JNIEnv.GetArray.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']"
	[Register ("org/spongycastle/pkcs/PKCS10CertificationRequest", DoNotGenerateAcw=true)]
	public class PKCS10CertificationRequest : global::Java.Lang.Object
	{
		/// <summary>
		/// The class name string must match the Java class in the Register attribute above. Every
		/// constructor, property and method below resolves its Java member through this one shared
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/PKCS10CertificationRequest", typeof (PKCS10CertificationRequest));

		/// <summary>
		/// Raw JNI class handle taken from the shared members object, for internal callers that
		/// need the class reference itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing the base class the shared members object lets the base Java.Lang.Object
		/// machinery find this type's Java members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the same Java class handle that _members holds, paired with the
		/// managed type below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, so both report the binding point as this class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the passed reference.
		/// </summary>
		protected PKCS10CertificationRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/constructor[@name='PKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe PKCS10CertificationRequest (byte[] encoded) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature for one byte array argument and a void return; it picks which Java
			// constructor runs.
			const string __id = "([B)V";

			// If base construction has already attached a Java object, the constructor stops here
			// so that a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array, because Java cannot read
			// the managed array directly.
			IntPtr native_encoded = JNIEnv.NewArray (encoded);
			try {
				// One argument slot on the stack is enough for the single parameter, and it lives
				// only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encoded);
				// The Java object is created for the runtime type from GetType(), not for this
				// class alone, so a managed subclass gets a matching Java peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle must be set before FinishCreateInstance, which is passed this and
				// needs it. The wrapper takes ownership of the returned local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The finally block runs even if construction throws. It copies the Java array
				// back into encoded, so any change Java made is visible to the caller, and then
				// frees the local reference. A null input has nothing to copy back, so the block
				// is skipped.
				if (encoded != null) {
					JNIEnv.CopyArray (native_encoded, encoded);
					JNIEnv.DeleteLocalRef (native_encoded);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/constructor[@name='PKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.pkcs.CertificationRequest']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", "")]
		public unsafe PKCS10CertificationRequest (global::Org.Spongycastle.Asn1.Pkcs.CertificationRequest certificationRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature for a constructor that takes a parsed CertificationRequest structure
			// instead of raw bytes.
			const string __id = "(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches Java as a null reference. Otherwise the existing Java handle
			// of the argument is passed as is, with no copying.
			__args [0] = new JniArgumentValue (certificationRequest == null ? IntPtr.Zero : ((global::Java.Lang.Object) certificationRequest).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}


		/// <summary>
		/// Delegate cache shared by all instances. It is filled on the first request and reused
		/// afterward.
		/// </summary>
		static Delegate cb_getSignatureAlgorithm;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SignatureAlgorithm; it returns the delegate through
		/// which a Java-side call reaches the managed getter.
		/// </summary>
		static Delegate GetGetSignatureAlgorithmHandler ()
		{
			if (cb_getSignatureAlgorithm == null)
				cb_getSignatureAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatureAlgorithm);
			return cb_getSignatureAlgorithm;
		}

		/// <summary>
		/// Gets the managed wrapper for native__this without taking over that reference, reads the
		/// virtual property so overrides apply, and returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetSignatureAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SignatureAlgorithm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a fresh JNI call, so nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier SignatureAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getSignatureAlgorithm' and count(parameter)=0]"
			[Register ("getSignatureAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetSignatureAlgorithmHandler")]
			get {
				const string __id = "getSignatureAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				// The argument pointer is null because getSignatureAlgorithm takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so the
				// caller must not release it separately.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSubject;
#pragma warning disable 0169
		/// <summary>
		/// Handler for Subject. It follows the same lazy, build-once pattern as the other handlers.
		/// </summary>
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubject);
			return cb_getSubject;
		}

		/// <summary>
		/// Java-side entry for getSubject; it calls the virtual Subject property and returns a new
		/// local reference to the result.
		/// </summary>
		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Subject);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the subject name as an X500Name wrapper, fetched fresh from Java on each read.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Subject {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getSubject' and count(parameter)=0]"
			[Register ("getSubject", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Lorg/spongycastle/asn1/x500/X500Name;";
				// No arguments are passed, so the args pointer is null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSubjectPublicKeyInfo;
#pragma warning disable 0169
		/// <summary>
		/// Handler for SubjectPublicKeyInfo, created on first use and cached in the field above.
		/// </summary>
		static Delegate GetGetSubjectPublicKeyInfoHandler ()
		{
			if (cb_getSubjectPublicKeyInfo == null)
				cb_getSubjectPublicKeyInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubjectPublicKeyInfo);
			return cb_getSubjectPublicKeyInfo;
		}

		/// <summary>
		/// Java-side entry for getSubjectPublicKeyInfo; it wraps the managed result as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetSubjectPublicKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubjectPublicKeyInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the subject's public key structure as read from the Java object.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo SubjectPublicKeyInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getSubjectPublicKeyInfo' and count(parameter)=0]"
			[Register ("getSubjectPublicKeyInfo", "()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;", "GetGetSubjectPublicKeyInfoHandler")]
			get {
				const string __id = "getSubjectPublicKeyInfo.()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAttributes;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the parameterless GetAttributes. Its field and name stay separate from the
		/// overload that takes an identifier.
		/// </summary>
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttributes);
			return cb_getAttributes;
		}

		/// <summary>
		/// Java-side entry for getAttributes. It converts the managed Attribute array into a new
		/// Java array with NewArray, which copies the elements.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetAttributes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getAttributes' and count(parameter)=0]"
		[Register ("getAttributes", "()[Lorg/spongycastle/asn1/pkcs/Attribute;", "GetGetAttributesHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.Attribute[] GetAttributes ()
		{
			// JNI signature for an array of Attribute returned with no arguments; it differs from
			// the overload below only in the parameter list.
			const string __id = "getAttributes.()[Lorg/spongycastle/asn1/pkcs/Attribute;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a managed Attribute array, wrapping each
			// element, and takes ownership of the returned local reference.
			return (global::Org.Spongycastle.Asn1.Pkcs.Attribute[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.Pkcs.Attribute));
		}

		static Delegate cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the GetAttributes overload that filters by identifier. The signature type it
		/// uses takes one extra reference argument.
		/// </summary>
		static Delegate GetGetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		/// <summary>
		/// Both incoming handles are wrapped without taking ownership, because Java still owns them
		/// for the length of the call.
		/// </summary>
		static IntPtr n_GetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier type = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_type, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java array before it is returned to the Java
			// caller.
			return JNIEnv.NewArray (__this.GetAttributes (type));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getAttributes' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("getAttributes", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)[Lorg/spongycastle/asn1/pkcs/Attribute;", "GetGetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.Attribute[] GetAttributes (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier type)
		{
			// Signature for the overload that takes an ASN1ObjectIdentifier type; it returns the
			// request's attributes from the Java getAttributes(type).
			const string __id = "getAttributes.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)[Lorg/spongycastle/asn1/pkcs/Attribute;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null identifier is sent as a null Java reference; what Java does with it depends
			// on that method.
			__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The resulting Java array is copied into a managed Attribute array in the same way as
			// in the parameterless overload.
			return (global::Org.Spongycastle.Asn1.Pkcs.Attribute[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.Pkcs.Attribute));
		}

		static Delegate cb_getEncoded;
#pragma warning disable 0169
		/// <summary>
		/// Handler for GetEncoded, built once and cached.
		/// </summary>
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		/// <summary>
		/// Java-side entry for getEncoded; the managed bytes go back to Java as a new byte array.
		/// </summary>
		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			// Signature for a method with no arguments that returns a byte array.
			const string __id = "getEncoded.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Each call returns a new managed copy of the bytes, so changing it does not affect
			// the Java object.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_getSignature;
#pragma warning disable 0169
		/// <summary>
		/// Handler for GetSignature, built once and cached.
		/// </summary>
		static Delegate GetGetSignatureHandler ()
		{
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignature);
			return cb_getSignature;
		}

		/// <summary>
		/// Java-side entry for getSignature; it copies the managed bytes into a new Java array.
		/// </summary>
		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSignature ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='getSignature' and count(parameter)=0]"
		[Register ("getSignature", "()[B", "GetGetSignatureHandler")]
		public virtual unsafe byte[] GetSignature ()
		{
			// Signature for a method with no arguments that returns the signature bytes as a byte
			// array.
			const string __id = "getSignature.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The bytes are copied out of Java, and the wrapper releases the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for IsSignatureValid. It uses a signature type that returns a boolean instead of
		/// a reference.
		/// </summary>
		static Delegate GetIsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_Handler ()
		{
			if (cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ == null)
				cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_);
			return cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_;
		}

		/// <summary>
		/// The boolean result goes straight back to Java, so no handle needs to be created or
		/// released.
		/// </summary>
		static bool n_IsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifierProvider)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider is wrapped through its interface type, so any Java object implementing
			// ContentVerifierProvider can be passed.
			global::Org.Spongycastle.Operator.IContentVerifierProvider verifierProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (native_verifierProvider, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsSignatureValid (verifierProvider);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='isSignatureValid' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentVerifierProvider']]"
		[Register ("isSignatureValid", "(Lorg/spongycastle/operator/ContentVerifierProvider;)Z", "GetIsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_Handler")]
		public virtual unsafe bool IsSignatureValid (global::Org.Spongycastle.Operator.IContentVerifierProvider verifierProvider)
		{
			// Signature for a method that takes one ContentVerifierProvider and returns a boolean.
			const string __id = "isSignatureValid.(Lorg/spongycastle/operator/ContentVerifierProvider;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (verifierProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) verifierProvider).Handle);
			// InvokeVirtualBooleanMethod returns the Java boolean as a bool, with no object
			// wrapping involved.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		static Delegate cb_toASN1Structure;
#pragma warning disable 0169
		/// <summary>
		/// Handler for ToASN1Structure, built once and cached.
		/// </summary>
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		/// <summary>
		/// Java-side entry for toASN1Structure; it returns a new local reference to the managed
		/// result.
		/// </summary>
		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequest']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/pkcs/CertificationRequest;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.CertificationRequest ToASN1Structure ()
		{
			// Signature for a method that returns the CertificationRequest structure, the same
			// type the second constructor accepts.
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/pkcs/CertificationRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned structure is wrapped and owns its local reference. It can be passed
			// back to the second constructor to build another request.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Pkcs.CertificationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
