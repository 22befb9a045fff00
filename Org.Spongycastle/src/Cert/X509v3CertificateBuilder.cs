/*
 * Wraps a Java X.509 version 3 certificate builder from the Spongycastle library so managed code
 * can create one, add extensions, set issuer and subject unique IDs, and produce a signed
 * certificate holder. Each public method packs its arguments into a stack-allocated JNI argument
 * array, calls the Java method by its exact signature string through the shared _members table,
 * and wraps the returned local reference as a managed peer. The static n_ methods handle the
 * opposite direction: Java reaches them through delegates that the Get…Handler methods create
 * lazily. They resolve managed peers for the raw handles, call the virtual managed method so
 * managed overrides run, and hand back a new local handle. Array arguments are copied into a fresh
 * Java array before a call and copied back afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {
	/// <summary>
	/// Binds this managed type to the Java class named here. DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for this binding type itself.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509v3CertificateBuilder", DoNotGenerateAcw=true)]
	public class X509v3CertificateBuilder : global::Java.Lang.Object {
		/// <summary>
		/// One table shared by all instances, holding the Java class reference and cached method
		/// lookups. The class name string must match the Java class exactly, or every lookup
		/// through it fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509v3CertificateBuilder", typeof (global::Org.Spongycastle.Cert.X509v3CertificateBuilder));
		/// <summary>
		/// Returning the shared table makes base-class calls resolve methods against this binding's
		/// Java class rather than the base Java object class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// The raw JNI handle of the Java class, taken from the shared member table.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Reports this binding's own Java class to the base class, which uses it together with
		/// ThresholdType when dispatching calls.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// The managed type the shared member table was created for, which is this binding class
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when a managed wrapper is needed for a Java object that already exists. The
		/// transfer value says whether this wrapper takes over the given reference or leaves it
		/// with the caller.
		/// </summary>
		protected X509v3CertificateBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljava/util/Locale;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", "")]
		public unsafe X509v3CertificateBuilder (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Java.Util.Locale dateLocale, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer, so creating a
			// second Java object is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// There are seven slots, in the same order as the seven parameters of the JNI
			// signature. A null managed argument becomes IntPtr.Zero, which Java sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((dateLocale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dateLocale).Handle);
			__args [5] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [6] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
			// Passing GetType() lets creation account for a managed subclass, not only this
			// binding type. The signature string must match one Java constructor exactly, or the
			// lookup fails at run time.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljava/util/Locale;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", GetType (), __args);
			// TransferLocalRef makes this wrapper take ownership of the local reference from
			// creation. The handle is attached before FinishCreateInstance, which completes
			// construction using the same signature and arguments.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljava/util/Locale;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", this, __args);
		}

		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", "")]
		public unsafe X509v3CertificateBuilder (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the seven-argument constructor: an already attached Java object is not
			// created again.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Six slots. This overload is the seven-argument form without the locale argument, so
			// the subject and the key info shift down one position.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
			// The signature here has no Locale entry. Dropping or reordering a type in the string
			// would select another Java constructor or none at all.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", this, __args);
		}

		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", "")]
		public unsafe X509v3CertificateBuilder (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serial, global::Org.Spongycastle.Asn1.X509.Time notBefore, global::Org.Spongycastle.Asn1.X509.Time notAfter, global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard: skip creation when a Java object is already attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Same layout as the six-argument Date overload, but the validity bounds are passed as
			// Spongycastle Time objects instead of Java Date objects.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
			__args [2] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
			__args [3] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
			__args [4] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [5] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
			// The two Time entries in this signature are what tell this overload apart from the
			// Date one with the same argument count.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x509/Time;Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed addExtension callback taking a byte array. It
		/// stays null until its handler is first requested.
		/// </summary>
		static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the byte-array AddExtension. It builds the delegate
		/// once and returns the cached one after that.
		/// </summary>
		static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler ()
		{
			if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB == null)
				cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB);
			return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
		}

		/// <summary>
		/// Entry point when Java dispatches addExtension to a managed object. The incoming
		/// references belong to the JNI call, so peers are looked up with DoNotTransfer.
		/// </summary>
		static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_encodedValue)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. The managed AddExtension
			// therefore works on a copy, not on the Java array itself.
			byte[] encodedValue = (byte[]) JNIEnv.GetArray (native_encodedValue, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is turned into a new local reference, which is what a JNI native method
			// returns to its Java caller.
			var __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, isCritical, encodedValue));
			// Writes any changes made to the managed copy back into the Java array. A null array
			// has nothing to copy, so the step is skipped.
			if (encodedValue != null)
				JNIEnv.CopyArray (encodedValue, native_encodedValue);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the addExtension callback that takes an encodable value object
		/// instead of raw bytes.
		/// </summary>
		static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request. The name must match the handler string in the
		/// matching Register attribute.
		/// </summary>
		static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_);
			return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// No array is involved, so nothing needs copying back. Each handle is wrapped as a peer,
		/// then the virtual managed overload is called.
		/// </summary>
		static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_value)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			// The value is resolved through the encodable interface type, so any Java object
			// implementing that interface can be wrapped.
			global::Org.Spongycastle.Asn1.IASN1Encodable value = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, isCritical, value));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the callback of the single-argument addExtension overload.
		/// </summary>
		static Delegate cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and then reuses the callback delegate named in that overload's Register
		/// attribute.
		/// </summary>
		static Delegate GetAddExtension_Lorg_spongycastle_asn1_x509_Extension_Handler ()
		{
			if (cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_ == null)
				cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddExtension_Lorg_spongycastle_asn1_x509_Extension_);
			return cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_;
		}

		/// <summary>
		/// Wraps the this and extension handles without taking ownership, forwards to the managed
		/// AddExtension, and returns its result as a local handle.
		/// </summary>
		static IntPtr n_AddExtension_Lorg_spongycastle_asn1_x509_Extension_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extension)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.Extension extension = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extension> (native_extension, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddExtension (extension));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the callback of build.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by Build's Register attribute. It creates the delegate only on its first
		/// call.
		/// </summary>
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler ()
		{
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_ == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_operator_ContentSigner_);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_;
		}

		/// <summary>
		/// Java callers reach the managed Build, or an override of it, through this method. The
		/// signer is resolved through the content signer interface type.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IContentSigner signer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentSigner> (native_signer, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build (signer));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the callback of copyAndAddExtension.
		/// </summary>
		static Delegate cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, using the same marshal delegate type as the three-argument
		/// addExtension callbacks.
		/// </summary>
		static Delegate GetCopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			if (cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_CopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_);
			return cb_copyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_;
		}

		/// <summary>
		/// Wraps the oid, the certificate holder and this builder, then forwards isCritical
		/// unchanged to the managed CopyAndAddExtension.
		/// </summary>
		static IntPtr n_CopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_certHolder)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.X509CertificateHolder certHolder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CopyAndAddExtension (oid, isCritical, certHolder));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setIssuerUniqueID callback.
		/// </summary>
		static Delegate cb_setIssuerUniqueID_arrayZ;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate named in SetIssuerUniqueID's Register attribute.
		/// </summary>
		static Delegate GetSetIssuerUniqueID_arrayZHandler ()
		{
			if (cb_setIssuerUniqueID_arrayZ == null)
				cb_setIssuerUniqueID_arrayZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetIssuerUniqueID_arrayZ);
			return cb_setIssuerUniqueID_arrayZ;
		}

		/// <summary>
		/// Same round trip as the byte-array callback, but for a boolean array. The array is copied
		/// in, passed to the managed setter, and copied back afterwards.
		/// </summary>
		static IntPtr n_SetIssuerUniqueID_arrayZ (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueID)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java boolean array element by element. For example, a Java array of
			// length 3 holding true, false, true becomes a managed bool[3] with the same values.
			bool[] uniqueID = (bool[]) JNIEnv.GetArray (native_uniqueID, JniHandleOwnership.DoNotTransfer, typeof (bool));
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetIssuerUniqueID (uniqueID));
			// Copies the managed elements back into the Java array, so the Java caller sees any
			// changes. This is skipped when the Java side passed null.
			if (uniqueID != null)
				JNIEnv.CopyArray (uniqueID, native_uniqueID);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setSubjectUniqueID callback.
		/// </summary>
		static Delegate cb_setSubjectUniqueID_arrayZ;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate named in SetSubjectUniqueID's Register attribute.
		/// </summary>
		static Delegate GetSetSubjectUniqueID_arrayZHandler ()
		{
			if (cb_setSubjectUniqueID_arrayZ == null)
				cb_setSubjectUniqueID_arrayZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSubjectUniqueID_arrayZ);
			return cb_setSubjectUniqueID_arrayZ;
		}

		/// <summary>
		/// Mirrors the issuer callback, but forwards to SetSubjectUniqueID.
		/// </summary>
		static IntPtr n_SetSubjectUniqueID_arrayZ (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueID)
		{
			global::Org.Spongycastle.Cert.X509v3CertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed setter receives a copy of the Java array, not the Java array itself.
			bool[] uniqueID = (bool[]) JNIEnv.GetArray (native_uniqueID, JniHandleOwnership.DoNotTransfer, typeof (bool));
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetSubjectUniqueID (uniqueID));
			if (uniqueID != null)
				JNIEnv.CopyArray (uniqueID, native_uniqueID);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]']]"
		[Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/X509v3CertificateBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v3CertificateBuilder AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool isCritical, byte[] encodedValue)
		{
			// Creates a Java byte array holding a copy of encodedValue. The finally block frees it
			// only when encodedValue is non-null.
			IntPtr native_encodedValue = JNIEnv.NewArray (encodedValue);
			try {
				// Three slots in signature order: the object identifier, the critical flag as a
				// JNI boolean, and the Java byte array handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
				__args [1] = new JniArgumentValue (isCritical);
				__args [2] = new JniArgumentValue (native_encodedValue);
				// The key combines the Java method name and its signature, separated by a dot. The
				// call is virtual, so an overriding Java subclass's method runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/X509v3CertificateBuilder;", this, __args);
				// The wrapper takes ownership of the returned local reference. GetObject can hand
				// back an existing managed peer for the same Java object.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Any changes made by Java are copied into the caller's array first, and only then
				// is the local reference deleted. After deletion the handle can no longer be read.
				if (encodedValue != null) {
					JNIEnv.CopyArray (native_encodedValue, encodedValue);
					JNIEnv.DeleteLocalRef (native_encodedValue);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='org.spongycastle.asn1.ASN1Encodable']]"
		[Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v3CertificateBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v3CertificateBuilder AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool isCritical, global::Org.Spongycastle.Asn1.IASN1Encodable value)
		{
			// Unlike the byte-array overload, the value is passed as an object handle, so no array
			// copy or cleanup is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
			__args [1] = new JniArgumentValue (isCritical);
			__args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			// The method is chosen by signature: this one ends in the encodable type, not a byte
			// array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v3CertificateBuilder;", this, __args);
			// Wraps the builder returned by Java, which lets callers chain further AddExtension
			// calls.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='addExtension' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.Extension']]"
		[Register ("addExtension", "(Lorg/spongycastle/asn1/x509/Extension;)Lorg/spongycastle/cert/X509v3CertificateBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_x509_Extension_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v3CertificateBuilder AddExtension (global::Org.Spongycastle.Asn1.X509.Extension extension)
		{
			// A single slot holding the extension handle, or IntPtr.Zero when the extension is
			// null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((extension == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extension).Handle);
			// Calls the one-argument Java addExtension, which takes an already formed extension
			// object.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addExtension.(Lorg/spongycastle/asn1/x509/Extension;)Lorg/spongycastle/cert/X509v3CertificateBuilder;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentSigner']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/X509CertificateHolder;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509CertificateHolder Build (global::Org.Spongycastle.Operator.IContentSigner signer)
		{
			// The signer handle is what the Java build method receives as its content signer.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((signer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/X509CertificateHolder;", this, __args);
			// Build returns a certificate holder, not a builder, so the result is wrapped as that
			// type.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='copyAndAddExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[Register ("copyAndAddExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/X509v3CertificateBuilder;", "GetCopyAndAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v3CertificateBuilder CopyAndAddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool isCritical, global::Org.Spongycastle.Cert.X509CertificateHolder certHolder)
		{
			// The slots follow the signature order: identifier, critical flag, then the source
			// certificate holder.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
			__args [1] = new JniArgumentValue (isCritical);
			__args [2] = new JniArgumentValue ((certHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certHolder).Handle);
			// Calls the Java copyAndAddExtension, passing the identifier and the holder as Java
			// object handles.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("copyAndAddExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/X509v3CertificateBuilder;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='setIssuerUniqueID' and count(parameter)=1 and parameter[1][@type='boolean[]']]"
		[Register ("setIssuerUniqueID", "([Z)Lorg/spongycastle/cert/X509v3CertificateBuilder;", "GetSetIssuerUniqueID_arrayZHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v3CertificateBuilder SetIssuerUniqueID (bool[] uniqueID)
		{
			// Copies the managed bool array into a new Java boolean array of the same length
			// before the call.
			IntPtr native_uniqueID = JNIEnv.NewArray (uniqueID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uniqueID);
				// The signature takes a single boolean array and returns a builder.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setIssuerUniqueID.([Z)Lorg/spongycastle/cert/X509v3CertificateBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies back and frees only when a managed array was supplied. The copy must come
				// before DeleteLocalRef, because the handle is invalid after it.
				if (uniqueID != null) {
					JNIEnv.CopyArray (native_uniqueID, uniqueID);
					JNIEnv.DeleteLocalRef (native_uniqueID);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']/method[@name='setSubjectUniqueID' and count(parameter)=1 and parameter[1][@type='boolean[]']]"
		[Register ("setSubjectUniqueID", "([Z)Lorg/spongycastle/cert/X509v3CertificateBuilder;", "GetSetSubjectUniqueID_arrayZHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v3CertificateBuilder SetSubjectUniqueID (bool[] uniqueID)
		{
			// Copies the managed bool array into a new Java boolean array, as SetIssuerUniqueID
			// does.
			IntPtr native_uniqueID = JNIEnv.NewArray (uniqueID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uniqueID);
				// Same pattern as the issuer setter, but calls the Java setSubjectUniqueID.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSubjectUniqueID.([Z)Lorg/spongycastle/cert/X509v3CertificateBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v3CertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies Java-side changes into the caller's array, then releases the local
				// reference. This is skipped when uniqueID is null.
				if (uniqueID != null) {
					JNIEnv.CopyArray (native_uniqueID, uniqueID);
					JNIEnv.DeleteLocalRef (native_uniqueID);
				}
			}
		}

	}
}
