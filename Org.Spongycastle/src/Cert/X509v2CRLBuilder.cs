/*
 * Lets C# code drive a Java CRL builder object through JNI. Each constructor creates the Java
 * object and binds its handle to this managed peer. Each public method packs its arguments into a
 * JNI argument buffer, calls the Java method of the same name virtually, and wraps the reference
 * that comes back. All calls go through the static _members table, which holds the Java class and
 * caches method lookups by signature string. For each Java method there is also a static delegate
 * field, a getter that fills it on first use, and an n_ entry point; the getter is named in the
 * Register attribute so Java can call into a managed override.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {

	[global::Android.Runtime.Register ("org/spongycastle/cert/X509v2CRLBuilder", DoNotGenerateAcw=true)]
	public partial class X509v2CRLBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Gives the base class this type's member table, so member lookups made through the base
		/// resolve against this Java class and not a parent class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Built once per type from the JNI class name and this managed type. Every constructor and
		/// method below looks up its Java method ID through it, keyed by the signature strings.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/X509v2CRLBuilder", typeof (X509v2CRLBuilder));
		/// <summary>
		/// Hides the inherited class_ref with the handle of this Java class, read from the shared
		/// member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The Java class reference the base class uses when deciding how to dispatch; it is the
		/// same handle that class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass; a runtime type that differs from this one
		/// signals a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the reference and must release it, or only borrows it.
		/// </summary>
		protected X509v2CRLBuilder (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a Java builder from an issuer name and a Date. The base call passes a zero
		/// handle, so no Java object exists until the body creates one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/util/Date;)V", "")]
		public unsafe X509v2CRLBuilder (global::Org.Spongycastle.Asn1.X500.X500Name? issuer, global::Java.Util.Date? thisUpdate)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object came first and this peer is only
			// being attached to it. Creating a second Java object here would leave one of the two
			// unbound.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI constructor signature: two reference types in order and a void return. It
			// must match a Java constructor exactly or the lookup fails.
			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/util/Date;)V";
			// Argument buffer on the stack, valid only for this call; the slot order must follow
			// the signature.
			var __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes a Java null (IntPtr.Zero). Otherwise the wrapper's
			// existing Java handle is passed, and no object is rebuilt.
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((thisUpdate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thisUpdate).Handle);
			// Passing the runtime type rather than this class lets a derived managed type be
			// matched to its own Java peer class during creation.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// TransferLocalRef makes this wrapper own the new local reference. The handle is set
			// before FinishCreateInstance so the peer is already registered when construction
			// completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation with the same signature and arguments. For a derived managed
			// type, this is where the Java constructor body runs on the allocated object.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Same creation sequence with an added Locale argument. The signature gains an
		/// Ljava/util/Locale; entry, and the buffer grows to three slots to match.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/util/Date;Ljava/util/Locale;)V", "")]
		public unsafe X509v2CRLBuilder (global::Org.Spongycastle.Asn1.X500.X500Name? issuer, global::Java.Util.Date? thisUpdate, global::Java.Util.Locale? dateLocale)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this peer is being attached to a Java object that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/util/Date;Ljava/util/Locale;)V";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((thisUpdate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thisUpdate).Handle);
			// A null locale is sent as a Java null; what that means is decided on the Java side.
			__args [2] = new JniArgumentValue ((dateLocale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dateLocale).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Variant that takes an ASN.1 Time instead of a Date. Only the signature string and the
		/// type of the second argument differ from the Date form.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/Time;)V", "")]
		public unsafe X509v2CRLBuilder (global::Org.Spongycastle.Asn1.X500.X500Name? issuer, global::Org.Spongycastle.Asn1.X509.Time? thisUpdate)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The signature names the Time class, so this overload gets its own constructor ID in
			// the cache, separate from the Date overload.
			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/Time;)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((thisUpdate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thisUpdate).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addCRL. It stays null until the handler getter is first
		/// asked for it.
		/// </summary>
		static Delegate? cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddCRL. It returns the delegate Java uses when a
		/// managed subclass overrides addCRL, creating it on the first call and returning the same
		/// instance afterwards.
		/// </summary>
		static Delegate GetAddCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler ()
		{
			// The Func shape lists the JNIEnv pointer, the Java this, the argument and the
			// returned reference, all as IntPtr, matching the n_ method.
			if (cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_ == null)
				cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddCRL_Lorg_spongycastle_cert_X509CRLHolder_);
			return cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_;
		}

		/// <summary>
		/// Entry point from Java. The incoming handles are borrowed from the caller
		/// (DoNotTransfer), so they are wrapped without taking ownership. The virtual AddCRL is
		/// then called, so a managed override runs.
		/// </summary>
		static IntPtr n_AddCRL_Lorg_spongycastle_cert_X509CRLHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var other = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CRLHolder> (native_other, JniHandleOwnership.DoNotTransfer);
			// Turns the managed result into a new local JNI reference that Java receives; a null
			// result becomes a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCRL (other));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addCRL' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CRLHolder']]"
		[Register ("addCRL", "(Lorg/spongycastle/cert/X509CRLHolder;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddCRL (global::Org.Spongycastle.Cert.X509CRLHolder? other)
		{
			// Method name and JNI signature joined by a dot; this string is the key for the method
			// ID cache in _members.
			const string __id = "addCRL.(Lorg/spongycastle/cert/X509CRLHolder;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// A null holder is passed as a Java null; no check is made on this side.
			__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
			// Virtual invocation, so an override of addCRL in a Java subclass is honored.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it. A zero handle yields null, and an object that is already wrapped may come back
			// as its existing managed peer.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for the three-argument addCRLEntry overload that takes an int reason
		/// code.
		/// </summary>
		static Delegate? cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the reason-code callback once and reuses it for later registrations.
		/// </summary>
		static Delegate GetAddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_IHandler ()
		{
			if (cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_I == null)
				cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_I);
			return cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_I;
		}

		/// <summary>
		/// The int reason crosses JNI as a plain value, so it needs no wrapping. The serial and
		/// date handles do need wrapping.
		/// </summary>
		static IntPtr n_AddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_I (IntPtr jnienv, IntPtr native__this, IntPtr native_userCertificateSerial, IntPtr native_revocationDate, int reason)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userCertificateSerial = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_userCertificateSerial, JniHandleOwnership.DoNotTransfer);
			var revocationDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_revocationDate, JniHandleOwnership.DoNotTransfer);
			// Calls the three-argument reason overload, so a managed override of that overload
			// receives the call.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCRLEntry (userCertificateSerial, revocationDate, reason));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addCRLEntry' and count(parameter)=3 and parameter[1][@type='java.math.BigInteger'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='int']]"
		[Register ("addCRLEntry", "(Ljava/math/BigInteger;Ljava/util/Date;I)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddCRLEntry (global::Java.Math.BigInteger? userCertificateSerial, global::Java.Util.Date? revocationDate, int reason)
		{
			const string __id = "addCRLEntry.(Ljava/math/BigInteger;Ljava/util/Date;I)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((userCertificateSerial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userCertificateSerial).Handle);
			__args [1] = new JniArgumentValue ((revocationDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revocationDate).Handle);
			// The reason code is passed unchanged. No range check happens on this side, so any int
			// value reaches Java.
			__args [2] = new JniArgumentValue (reason);
			// Dispatches to the Java overload chosen by the signature above and not by argument
			// types at run time.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for the four-argument overload, which adds an invalidity Date after the
		/// reason.
		/// </summary>
		static Delegate? cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_;
#pragma warning disable 0169
		/// <summary>
		/// The getter named by the four-argument overload's Register attribute; it fills the cache
		/// on first call.
		/// </summary>
		static Delegate GetAddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_Handler ()
		{
			if (cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_ == null)
				cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_AddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_);
			return cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_;
		}

		/// <summary>
		/// Same wrapping as the three-argument entry point, with a fourth borrowed handle for
		/// invalidityDate.
		/// </summary>
		static IntPtr n_AddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userCertificateSerial, IntPtr native_revocationDate, int reason, IntPtr native_invalidityDate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userCertificateSerial = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_userCertificateSerial, JniHandleOwnership.DoNotTransfer);
			var revocationDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_revocationDate, JniHandleOwnership.DoNotTransfer);
			var invalidityDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_invalidityDate, JniHandleOwnership.DoNotTransfer);
			// Calls the four-argument overload specifically, keeping a managed override of it
			// separate from the three-argument one.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCRLEntry (userCertificateSerial, revocationDate, reason, invalidityDate));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addCRLEntry' and count(parameter)=4 and parameter[1][@type='java.math.BigInteger'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Date']]"
		[Register ("addCRLEntry", "(Ljava/math/BigInteger;Ljava/util/Date;ILjava/util/Date;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_ILjava_util_Date_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddCRLEntry (global::Java.Math.BigInteger? userCertificateSerial, global::Java.Util.Date? revocationDate, int reason, global::Java.Util.Date? invalidityDate)
		{
			// The signature ends in ILjava/util/Date;, with the int reason followed by the
			// invalidity date.
			const string __id = "addCRLEntry.(Ljava/math/BigInteger;Ljava/util/Date;ILjava/util/Date;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((userCertificateSerial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userCertificateSerial).Handle);
			__args [1] = new JniArgumentValue ((revocationDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revocationDate).Handle);
			__args [2] = new JniArgumentValue (reason);
			// A null invalidityDate is sent as a Java null, which is not the same as calling the
			// three-argument overload; the Java method decides how to treat it.
			__args [3] = new JniArgumentValue ((invalidityDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) invalidityDate).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for the addCRLEntry overload that takes Extensions in place of a reason
		/// code.
		/// </summary>
		static Delegate? cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_;
#pragma warning disable 0169
		static Delegate GetAddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_Handler ()
		{
			if (cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_ == null)
				cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_);
			return cb_addCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_;
		}

		/// <summary>
		/// Wraps serial, date and extensions as borrowed objects and forwards to the Extensions
		/// overload.
		/// </summary>
		static IntPtr n_AddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userCertificateSerial, IntPtr native_revocationDate, IntPtr native_extensions)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userCertificateSerial = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_userCertificateSerial, JniHandleOwnership.DoNotTransfer);
			var revocationDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_revocationDate, JniHandleOwnership.DoNotTransfer);
			var extensions = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extensions> (native_extensions, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCRLEntry (userCertificateSerial, revocationDate, extensions));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addCRLEntry' and count(parameter)=3 and parameter[1][@type='java.math.BigInteger'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='org.spongycastle.asn1.x509.Extensions']]"
		[Register ("addCRLEntry", "(Ljava/math/BigInteger;Ljava/util/Date;Lorg/spongycastle/asn1/x509/Extensions;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddCRLEntry_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddCRLEntry (global::Java.Math.BigInteger? userCertificateSerial, global::Java.Util.Date? revocationDate, global::Org.Spongycastle.Asn1.X509.Extensions? extensions)
		{
			// Same name and arity as the reason overload. The third parameter type in this
			// signature selects the Extensions version.
			const string __id = "addCRLEntry.(Ljava/math/BigInteger;Ljava/util/Date;Lorg/spongycastle/asn1/x509/Extensions;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((userCertificateSerial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userCertificateSerial).Handle);
			__args [1] = new JniArgumentValue ((revocationDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revocationDate).Handle);
			// A null extensions object is sent as a Java null rather than as an empty set.
			__args [2] = new JniArgumentValue ((extensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extensions).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for addExtension with a raw byte array. In the field name and signature,
		/// Z is the Java boolean and [B the byte array.
		/// </summary>
		static Delegate? cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
#pragma warning disable 0169
		static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler ()
		{
			if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB == null)
				cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr, IntPtr>) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB);
			return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
		}

		/// <summary>
		/// Entry point for the byte-array overload. The Java array is copied into a new managed
		/// array before the managed method runs.
		/// </summary>
		static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_encodedValue)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the elements into a managed array. A zero handle gives null, which
			// skips the copy-back below.
			var encodedValue = (byte[]?) JNIEnv.GetArray (native_encodedValue, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, isCritical, encodedValue));
			// Copies the managed array back into the Java array, so any change a managed override
			// makes to the bytes is visible to the Java caller.
			if (encodedValue != null)
				JNIEnv.CopyArray (encodedValue, native_encodedValue);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]']]"
		[Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? oid, bool isCritical, byte[]? encodedValue)
		{
			// The signature uses Z for isCritical and [B for the encoded bytes.
			const string __id = "addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			// NewArray copies the managed bytes into a new Java array, so Java works on a copy and
			// not on managed memory.
			IntPtr native_encodedValue = JNIEnv.NewArray (encodedValue);
			// The try block makes the copy-back and the reference release run even if the Java
			// call throws.
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
				// The bool is passed as a JNI boolean value and needs no handle.
				__args [1] = new JniArgumentValue (isCritical);
				// Tests the managed array, not native_encodedValue, so a null array is always sent
				// as a Java null.
				__args [2] = new JniArgumentValue ((encodedValue == null) ? IntPtr.Zero : (IntPtr) native_encodedValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null array produced a Java array, so only then is there anything to
				// copy back or release.
				if (encodedValue != null) {
					// Brings Java-side changes to the bytes back into the caller's array. For
					// example, if Java overwrote the first byte of a 4-byte array, encodedValue[0]
					// holds the new value after the call.
					JNIEnv.CopyArray ((IntPtr) native_encodedValue, encodedValue);
					// Releases the local reference created by NewArray. Without this it would stay
					// alive and count against the JNI local reference limit.
					JNIEnv.DeleteLocalRef ((IntPtr) native_encodedValue);
				}
			}
		}

		/// <summary>
		/// Callback cache for addExtension with an ASN1Encodable value instead of bytes.
		/// </summary>
		static Delegate? cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr, IntPtr>) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_);
			return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// The Func shape matches the byte-array overload. Here the last handle is an object
		/// reference, not an array, so no copying is needed.
		/// </summary>
		static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			// Wraps the handle as the IASN1Encodable interface; GetObject finds or creates a
			// managed object that implements it.
			var value = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_value, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, isCritical, value));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='org.spongycastle.asn1.ASN1Encodable']]"
		[Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? oid, bool isCritical, global::Org.Spongycastle.Asn1.IASN1Encodable? value)
		{
			// The signature differs from the byte-array overload only in its last parameter,
			// ASN1Encodable instead of [B.
			const string __id = "addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
			__args [1] = new JniArgumentValue (isCritical);
			// The interface is cast to Java.Lang.Object to reach its handle. An implementation
			// that is not a Java.Lang.Object makes this cast throw InvalidCastException before any
			// Java call.
			__args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for the one-argument addExtension that takes a complete Extension object.
		/// </summary>
		static Delegate? cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_;
#pragma warning disable 0169
		static Delegate GetAddExtension_Lorg_spongycastle_asn1_x509_Extension_Handler ()
		{
			if (cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_ == null)
				cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddExtension_Lorg_spongycastle_asn1_x509_Extension_);
			return cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_;
		}

		/// <summary>
		/// Wraps the single borrowed extension handle and forwards it to the managed one-argument
		/// overload.
		/// </summary>
		static IntPtr n_AddExtension_Lorg_spongycastle_asn1_x509_Extension_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extension)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var extension = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extension> (native_extension, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (extension));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='addExtension' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.Extension']]"
		[Register ("addExtension", "(Lorg/spongycastle/asn1/x509/Extension;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_x509_Extension_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? AddExtension (global::Org.Spongycastle.Asn1.X509.Extension? extension)
		{
			// A one-parameter signature, so it cannot be confused with the two three-parameter
			// addExtension overloads.
			const string __id = "addExtension.(Lorg/spongycastle/asn1/x509/Extension;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((extension == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extension).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for build, the only method here that returns something other than the
		/// builder.
		/// </summary>
		static Delegate? cb_build_Lorg_spongycastle_operator_ContentSigner_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler ()
		{
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_ == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lorg_spongycastle_operator_ContentSigner_);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_;
		}

		/// <summary>
		/// The signer arrives as a raw handle and is wrapped as IContentSigner before the managed
		/// Build is called.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var signer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentSigner> (native_signer, JniHandleOwnership.DoNotTransfer);
			// The returned CRL holder is converted to a local reference for Java; a null holder
			// becomes a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (signer));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentSigner']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/X509CRLHolder;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509CRLHolder? Build (global::Org.Spongycastle.Operator.IContentSigner? signer)
		{
			// The signature's return type is X509CRLHolder, so the result is wrapped as a holder
			// and not as a builder.
			const string __id = "build.(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/X509CRLHolder;";
			var __args = stackalloc JniArgumentValue [1];
			// The same interface-cast rule applies: a signer not derived from Java.Lang.Object
			// throws InvalidCastException here.
			__args [0] = new JniArgumentValue ((signer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// A zero returned handle becomes null. Otherwise the caller gets a wrapper that owns
			// the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CRLHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for setNextUpdate with only a Date.
		/// </summary>
		static Delegate? cb_setNextUpdate_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetNextUpdate_Ljava_util_Date_Handler ()
		{
			if (cb_setNextUpdate_Ljava_util_Date_ == null)
				cb_setNextUpdate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNextUpdate_Ljava_util_Date_);
			return cb_setNextUpdate_Ljava_util_Date_;
		}

		/// <summary>
		/// Wraps the borrowed date handle and calls the Date-only overload.
		/// </summary>
		static IntPtr n_SetNextUpdate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNextUpdate (date));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='setNextUpdate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setNextUpdate", "(Ljava/util/Date;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetSetNextUpdate_Ljava_util_Date_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? SetNextUpdate (global::Java.Util.Date? date)
		{
			// The Date-only signature keeps this call apart from the Locale and Time overloads of
			// the same name.
			const string __id = "setNextUpdate.(Ljava/util/Date;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for setNextUpdate with a Date and a Locale.
		/// </summary>
		static Delegate? cb_setNextUpdate_Ljava_util_Date_Ljava_util_Locale_;
#pragma warning disable 0169
		static Delegate GetSetNextUpdate_Ljava_util_Date_Ljava_util_Locale_Handler ()
		{
			if (cb_setNextUpdate_Ljava_util_Date_Ljava_util_Locale_ == null)
				cb_setNextUpdate_Ljava_util_Date_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNextUpdate_Ljava_util_Date_Ljava_util_Locale_);
			return cb_setNextUpdate_Ljava_util_Date_Ljava_util_Locale_;
		}

		/// <summary>
		/// Wraps both borrowed handles and calls the two-argument overload.
		/// </summary>
		static IntPtr n_SetNextUpdate_Ljava_util_Date_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date, IntPtr native_dateLocale)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			var dateLocale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_dateLocale, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNextUpdate (date, dateLocale));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='setNextUpdate' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.util.Locale']]"
		[Register ("setNextUpdate", "(Ljava/util/Date;Ljava/util/Locale;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetSetNextUpdate_Ljava_util_Date_Ljava_util_Locale_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? SetNextUpdate (global::Java.Util.Date? date, global::Java.Util.Locale? dateLocale)
		{
			// Two-argument signature with Date first and Locale second; the buffer below follows
			// that order.
			const string __id = "setNextUpdate.(Ljava/util/Date;Ljava/util/Locale;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
			// A null locale is sent as a Java null; the overload chosen is still the two-argument
			// one.
			__args [1] = new JniArgumentValue ((dateLocale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dateLocale).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for setNextUpdate with an ASN.1 Time. It shares the method name with the
		/// Date overload, so the field and handler names include the parameter type.
		/// </summary>
		static Delegate? cb_setNextUpdate_Lorg_spongycastle_asn1_x509_Time_;
#pragma warning disable 0169
		static Delegate GetSetNextUpdate_Lorg_spongycastle_asn1_x509_Time_Handler ()
		{
			if (cb_setNextUpdate_Lorg_spongycastle_asn1_x509_Time_ == null)
				cb_setNextUpdate_Lorg_spongycastle_asn1_x509_Time_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNextUpdate_Lorg_spongycastle_asn1_x509_Time_);
			return cb_setNextUpdate_Lorg_spongycastle_asn1_x509_Time_;
		}

		/// <summary>
		/// Same Func shape as the Date-only entry point; only the wrapped type (Time) and the
		/// overload called differ.
		/// </summary>
		static IntPtr n_SetNextUpdate_Lorg_spongycastle_asn1_x509_Time_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var date = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Time> (native_date, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNextUpdate (date));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']/method[@name='setNextUpdate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.Time']]"
		[Register ("setNextUpdate", "(Lorg/spongycastle/asn1/x509/Time;)Lorg/spongycastle/cert/X509v2CRLBuilder;", "GetSetNextUpdate_Lorg_spongycastle_asn1_x509_Time_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.X509v2CRLBuilder? SetNextUpdate (global::Org.Spongycastle.Asn1.X509.Time? date)
		{
			// The signature names the Time class. Without that, this call would resolve to the
			// Date overload's method ID.
			const string __id = "setNextUpdate.(Lorg/spongycastle/asn1/x509/Time;)Lorg/spongycastle/cert/X509v2CRLBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned builder reference is wrapped like the other setters, so the call can be
			// chained.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2CRLBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
