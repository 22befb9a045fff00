/*
 * Wraps the Java class org.spongycastle.tsp.TimeStampTokenGenerator so managed code can create and
 * drive it through JNI, and so Java can call back into managed overrides. Each public method packs
 * its arguments into a stack-allocated JniArgumentValue array, turning null references into
 * IntPtr.Zero. It then invokes the Java method through the shared static _members table, keyed by
 * a name-and-signature string. Each virtual method also has a static delegate field, a handler
 * getter and an n_ callback, which together form the return path. The getter named in the Register
 * attribute hands out a cached delegate to the n_ method, which wraps the raw JNI handles and
 * calls the managed virtual method. The constructors allocate the Java object, bind it to this
 * wrapper, and only then run the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Tsp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']"
	[global::Android.Runtime.Register("org/spongycastle/tsp/TimeStampTokenGenerator", DoNotGenerateAcw=true)]
	public class TimeStampTokenGenerator : global::Java.Lang.Object
	{
		/// <summary>
		/// One table for the whole class that resolves and caches the Java class, constructor and
		/// method IDs by the JNI signature strings used below. Every member of this wrapper goes
		/// through it, so the class name given here must match the one in the Register attribute on
		/// the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/tsp/TimeStampTokenGenerator", typeof (TimeStampTokenGenerator));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer type held by _members; it is an
		/// existing reference rather than a new one, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so members are resolved against
		/// this Java class rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type mark
		/// this binding level, so it can tell a call on a plain wrapper from one on a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members; a managed subclass of this wrapper has a
		/// different runtime type, and the invoke helpers compare against this one.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; GetObject and the n_ callbacks
		/// reach instances this way, and transfer decides whether the wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected TimeStampTokenGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/constructor[@name='TimeStampTokenGenerator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.cms.SignerInfoGenerator'] and parameter[2][@type='org.spongycastle.operator.DigestCalculator'] and parameter[3][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register (".ctor", "(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/operator/DigestCalculator;Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe TimeStampTokenGenerator (global::Org.Spongycastle.Cms.SignerInfoGenerator signerInfoGen, global::Org.Spongycastle.Operator.IDigestCalculator digestCalculator, global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier tsaPolicy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is non-zero here only if the Java side
			// is already constructing this managed instance and has bound it; returning then
			// avoids creating a second Java object for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots, in the same order as the constructor signature string; stackalloc
				// keeps them on the stack for the duration of the call with no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((signerInfoGen == null) ? IntPtr.Zero : signerInfoGen.Handle);
				// The parameter is an interface, so its handle is reached by casting to
				// Java.Lang.Object; an implementation that does not derive from Java.Lang.Object
				// makes this cast throw InvalidCastException before any Java call happens.
				__args [1] = new JniArgumentValue ((digestCalculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestCalculator).Handle);
				__args [2] = new JniArgumentValue ((tsaPolicy == null) ? IntPtr.Zero : tsaPolicy.Handle);
				// Passing GetType() rather than this class means a managed subclass gets an
				// instance of its own Java counterpart, so Java calls to overridden methods reach
				// the subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/operator/DigestCalculator;Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", GetType (), __args);
				// Binding the handle before the Java constructor runs lets any callback made from
				// inside that constructor find this managed instance; TransferLocalRef hands the
				// local reference to the wrapper, which then owns it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, with the same
				// arguments; the signature string must match the one given to StartCreateInstance,
				// since both look the constructor up by it.
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/operator/DigestCalculator;Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/constructor[@name='TimeStampTokenGenerator' and count(parameter)=4 and parameter[1][@type='org.spongycastle.cms.SignerInfoGenerator'] and parameter[2][@type='org.spongycastle.operator.DigestCalculator'] and parameter[3][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/operator/DigestCalculator;Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z)V", "")]
		public unsafe TimeStampTokenGenerator (global::Org.Spongycastle.Cms.SignerInfoGenerator signerInfoGen, global::Org.Spongycastle.Operator.IDigestCalculator digestCalculator, global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier tsaPolicy, bool isIssuerSerialIncluded) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same already-bound check as the three-argument constructor, for the same reason: a
			// peer created from the Java side must not get a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Four slots, ordered as in the signature; the trailing Z there is the JNI type
				// code for a boolean parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((signerInfoGen == null) ? IntPtr.Zero : signerInfoGen.Handle);
				__args [1] = new JniArgumentValue ((digestCalculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestCalculator).Handle);
				__args [2] = new JniArgumentValue ((tsaPolicy == null) ? IntPtr.Zero : tsaPolicy.Handle);
				// A bool has no null case, so unlike the three references above it is stored
				// directly as a value rather than as a handle.
				__args [3] = new JniArgumentValue (isIssuerSerialIncluded);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/operator/DigestCalculator;Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/operator/DigestCalculator;Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addAttributeCertificates; it stays null
		/// until the runtime first asks for the handler, then is reused.
		/// </summary>
		static Delegate cb_addAttributeCertificates_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the Register attribute below and reached only through that name,
		/// which is why the unused-member warning is turned off around it. It builds the delegate
		/// on the first call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetAddAttributeCertificates_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addAttributeCertificates_Lorg_spongycastle_util_Store_ == null)
				cb_addAttributeCertificates_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAttributeCertificates_Lorg_spongycastle_util_Store_);
			return cb_addAttributeCertificates_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Entry point when Java invokes addAttributeCertificates on an object whose managed type
		/// overrides it; the raw handles are wrapped and the virtual managed method is called, so
		/// the override runs.
		/// </summary>
		static void n_AddAttributeCertificates_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrStore)
		{
			// DoNotTransfer because these references belong to the calling Java frame and the
			// wrappers must not release them; a null Java store arrives as IntPtr.Zero and becomes
			// a null managed argument.
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Util.IStore attrStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_attrStore, JniHandleOwnership.DoNotTransfer);
			__this.AddAttributeCertificates (attrStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='addAttributeCertificates' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addAttributeCertificates", "(Lorg/spongycastle/util/Store;)V", "GetAddAttributeCertificates_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddAttributeCertificates (global::Org.Spongycastle.Util.IStore attrStore)
		{
			// Key made of the Java name, a dot and the JNI signature; _members uses it to look up
			// and cache the method ID, so a mistake in it shows up only when the method is first
			// called.
			const string __id = "addAttributeCertificates.(Lorg/spongycastle/util/Store;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null store goes to Java as null; a non-null one must derive from
				// Java.Lang.Object, or the cast throws.
				__args [0] = new JniArgumentValue ((attrStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrStore).Handle);
				// For an instance of exactly this type this is an ordinary virtual Java call. For
				// a managed subclass, the helper calls the Java implementation non-virtually, so
				// an override that calls base does not loop back into itself through the n_
				// callback.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the addCRLs callback delegate, filled lazily by the handler getter below.
		/// </summary>
		static Delegate cb_addCRLs_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		static Delegate GetAddCRLs_Lorg_spongycastle_util_Store_Handler ()
		{
			// The first request builds the delegate around
			// n_AddCRLs_Lorg_spongycastle_util_Store_; later requests return the same instance, so
			// repeated registrations do not create new delegates.
			if (cb_addCRLs_Lorg_spongycastle_util_Store_ == null)
				cb_addCRLs_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddCRLs_Lorg_spongycastle_util_Store_);
			return cb_addCRLs_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Called from Java with borrowed handles; it wraps them and dispatches to AddCRLs, which
		/// may be a managed override.
		/// </summary>
		static void n_AddCRLs_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crlStore)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Util.IStore crlStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_crlStore, JniHandleOwnership.DoNotTransfer);
			__this.AddCRLs (crlStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='addCRLs' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addCRLs", "(Lorg/spongycastle/util/Store;)V", "GetAddCRLs_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddCRLs (global::Org.Spongycastle.Util.IStore crlStore)
		{
			// Lookup key for the Java addCRLs method that takes a Store and returns void.
			const string __id = "addCRLs.(Lorg/spongycastle/util/Store;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null rule as the other Store parameters: null becomes a Java null, and
				// anything else is cast to Java.Lang.Object for its handle.
				__args [0] = new JniArgumentValue ((crlStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crlStore).Handle);
				// The void invoke returns nothing to read back, so the managed method gets no
				// result from the Java call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the addCertificates callback delegate, created once on first request.
		/// </summary>
		static Delegate cb_addCertificates_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		static Delegate GetAddCertificates_Lorg_spongycastle_util_Store_Handler ()
		{
			// Lazily builds the delegate that routes Java calls to
			// n_AddCertificates_Lorg_spongycastle_util_Store_, then keeps returning it.
			if (cb_addCertificates_Lorg_spongycastle_util_Store_ == null)
				cb_addCertificates_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddCertificates_Lorg_spongycastle_util_Store_);
			return cb_addCertificates_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Wraps the borrowed instance and store handles and calls AddCertificates, so a managed
		/// override sees the Java call.
		/// </summary>
		static void n_AddCertificates_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certStore)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Util.IStore certStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_certStore, JniHandleOwnership.DoNotTransfer);
			__this.AddCertificates (certStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='addCertificates' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addCertificates", "(Lorg/spongycastle/util/Store;)V", "GetAddCertificates_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddCertificates (global::Org.Spongycastle.Util.IStore certStore)
		{
			// Lookup key for addCertificates; it has the same parameter signature as addCRLs and
			// addAttributeCertificates, so only the name tells them apart.
			const string __id = "addCertificates.(Lorg/spongycastle/util/Store;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The certificate store follows the same interface-cast rule; a null store is sent
				// as Java null without any managed check.
				__args [0] = new JniArgumentValue ((certStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certStore).Handle);
				// Dispatched the same way as the other void calls, either virtually or
				// non-virtually depending on the runtime type of this.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the two-argument addOtherRevocationInfo callback; it is cast to a different
		/// marshaller type than the one-argument methods, matching the extra handle that its n_
		/// method takes.
		/// </summary>
		static Delegate cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		static Delegate GetAddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_Handler ()
		{
			// Builds the delegate on first use and reuses it after that, like the other handler
			// getters.
			if (cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_ == null)
				cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_);
			return cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Wraps the format identifier and the store separately, both as borrowed references, and
		/// passes them to the managed method in the same order.
		/// </summary>
		static void n_AddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_otherRevocationInfoFormat, IntPtr native_otherRevocationInfos)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier otherRevocationInfoFormat = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_otherRevocationInfoFormat, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Util.IStore otherRevocationInfos = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_otherRevocationInfos, JniHandleOwnership.DoNotTransfer);
			__this.AddOtherRevocationInfo (otherRevocationInfoFormat, otherRevocationInfos);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='addOtherRevocationInfo' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.util.Store']]"
		[Register ("addOtherRevocationInfo", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/util/Store;)V", "GetAddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddOtherRevocationInfo (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier otherRevocationInfoFormat, global::Org.Spongycastle.Util.IStore otherRevocationInfos)
		{
			// The signature lists the identifier first and the store second; the argument slots
			// below must follow that order.
			const string __id = "addOtherRevocationInfo.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/util/Store;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// ASN1ObjectIdentifier is a class binding, so its Handle is read directly; only
				// the Store interface needs the cast.
				__args [0] = new JniArgumentValue ((otherRevocationInfoFormat == null) ? IntPtr.Zero : otherRevocationInfoFormat.Handle);
				__args [1] = new JniArgumentValue ((otherRevocationInfos == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherRevocationInfos).Handle);
				// Both arguments travel in one call; either one may be a Java null if the managed
				// value was null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the callback of the three-argument generate overload, which needs a marshaller
		/// that returns a handle.
		/// </summary>
		static Delegate cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetGenerate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Handler ()
		{
			// Built on first request and then reused; it is separate from the four-argument
			// overload's cache because each overload has its own n_ method.
			if (cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ == null)
				cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_);
			return cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_;
		}

		/// <summary>
		/// Java-to-managed path for the three-argument generate; unlike the void callbacks, it must
		/// hand a result back to Java.
		/// </summary>
		static IntPtr n_Generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_serialNumber, IntPtr native_genTime)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Tsp.TimeStampRequest request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Java.Math.BigInteger serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date genTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_genTime, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a fresh local reference for the returned token so Java
			// receives one it can use. A null token comes back as IntPtr.Zero, which Java sees as
			// null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (request, serialNumber, genTime));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='generate' and count(parameter)=3 and parameter[1][@type='org.spongycastle.tsp.TimeStampRequest'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date']]"
		[Register ("generate", "(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;)Lorg/spongycastle/tsp/TimeStampToken;", "GetGenerate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Handler")]
		public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampToken Generate (global::Org.Spongycastle.Tsp.TimeStampRequest request, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date genTime)
		{
			// The key includes the return type, because the JNI method ID is looked up by the full
			// signature.
			const string __id = "generate.(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;)Lorg/spongycastle/tsp/TimeStampToken;";
			try {
				// Three slots ordered as request, serial number, generation time, matching the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : request.Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				// The serial number and time are Java classes but are cast to Java.Lang.Object to
				// read the handle; a null for any of the three goes to Java as null.
				__args [2] = new JniArgumentValue ((genTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genTime).Handle);
				// Returns a JniObjectReference holding a local reference to the Java result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take that local reference over, so it is not
				// left behind; a null Java result gives a null TimeStampToken.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the callback of the four-argument generate overload.
		/// </summary>
		static Delegate cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_;
#pragma warning disable 0169
		static Delegate GetGenerate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_Handler ()
		{
			// Created once, cast to the four-handle marshaller that matches the n_ method below.
			if (cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_ == null)
				cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_Generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_);
			return cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_;
		}

		/// <summary>
		/// Same as the three-argument callback plus the extensions handle; a Java null for
		/// additionalExtensions reaches the managed overload as null.
		/// </summary>
		static IntPtr n_Generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_serialNumber, IntPtr native_genTime, IntPtr native_additionalExtensions)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Tsp.TimeStampRequest request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Java.Math.BigInteger serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date genTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_genTime, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.Extensions additionalExtensions = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extensions> (native_additionalExtensions, JniHandleOwnership.DoNotTransfer);
			// The token from the managed overload is returned to Java as a new local reference, or
			// as IntPtr.Zero if the token is null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (request, serialNumber, genTime, additionalExtensions));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='generate' and count(parameter)=4 and parameter[1][@type='org.spongycastle.tsp.TimeStampRequest'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='org.spongycastle.asn1.x509.Extensions']]"
		[Register ("generate", "(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;Lorg/spongycastle/asn1/x509/Extensions;)Lorg/spongycastle/tsp/TimeStampToken;", "GetGenerate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Lorg_spongycastle_asn1_x509_Extensions_Handler")]
		public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampToken Generate (global::Org.Spongycastle.Tsp.TimeStampRequest request, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date genTime, global::Org.Spongycastle.Asn1.X509.Extensions additionalExtensions)
		{
			// Differs from the three-argument key only by the Extensions parameter; both overloads
			// share the Java name generate, so only the signature picks the overload.
			const string __id = "generate.(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;Lorg/spongycastle/asn1/x509/Extensions;)Lorg/spongycastle/tsp/TimeStampToken;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : request.Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				__args [2] = new JniArgumentValue ((genTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genTime).Handle);
				// Extensions is a class binding, so its handle is read without the
				// Java.Lang.Object cast used for the two parameters before it.
				__args [3] = new JniArgumentValue ((additionalExtensions == null) ? IntPtr.Zero : additionalExtensions.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped the same way as in the three-argument overload; the
				// wrapper owns the local reference it was handed.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setAccuracyMicros callback, which takes a plain int instead of an object
		/// handle.
		/// </summary>
		static Delegate cb_setAccuracyMicros_I;
#pragma warning disable 0169
		static Delegate GetSetAccuracyMicros_IHandler ()
		{
			if (cb_setAccuracyMicros_I == null)
				cb_setAccuracyMicros_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAccuracyMicros_I);
			return cb_setAccuracyMicros_I;
		}

		/// <summary>
		/// The int arrives by value, so only the instance handle needs wrapping before the managed
		/// method is called.
		/// </summary>
		static void n_SetAccuracyMicros_I (IntPtr jnienv, IntPtr native__this, int accuracyMicros)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAccuracyMicros (accuracyMicros);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/field[@name='R_MICROSECONDS']"
		[Register ("R_MICROSECONDS")]
		public const int RMicroseconds = (int) 2;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setAccuracyMicros' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAccuracyMicros", "(I)V", "GetSetAccuracyMicros_IHandler")]
		public virtual unsafe void SetAccuracyMicros (int accuracyMicros)
		{
			// Lookup key for setAccuracyMicros taking an int, code I, and returning void.
			const string __id = "setAccuracyMicros.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed to Java unchanged; no managed range check is made, so negative or
				// out-of-range values reach the Java method as they are.
				__args [0] = new JniArgumentValue (accuracyMicros);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setAccuracyMillis callback delegate.
		/// </summary>
		static Delegate cb_setAccuracyMillis_I;
#pragma warning disable 0169
		static Delegate GetSetAccuracyMillis_IHandler ()
		{
			if (cb_setAccuracyMillis_I == null)
				cb_setAccuracyMillis_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAccuracyMillis_I);
			return cb_setAccuracyMillis_I;
		}

		/// <summary>
		/// Wraps the instance and forwards the int to SetAccuracyMillis, which may be a managed
		/// override.
		/// </summary>
		static void n_SetAccuracyMillis_I (IntPtr jnienv, IntPtr native__this, int accuracyMillis)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAccuracyMillis (accuracyMillis);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/field[@name='R_MILLISECONDS']"
		[Register ("R_MILLISECONDS")]
		public const int RMilliseconds = (int) 3;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setAccuracyMillis' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAccuracyMillis", "(I)V", "GetSetAccuracyMillis_IHandler")]
		public virtual unsafe void SetAccuracyMillis (int accuracyMillis)
		{
			// Same int-to-void signature as the micros and seconds setters; only the method name
			// selects this one.
			const string __id = "setAccuracyMillis.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The milliseconds value is sent as given, with no conversion to or from the other
				// accuracy units.
				__args [0] = new JniArgumentValue (accuracyMillis);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setAccuracySeconds callback delegate.
		/// </summary>
		static Delegate cb_setAccuracySeconds_I;
#pragma warning disable 0169
		static Delegate GetSetAccuracySeconds_IHandler ()
		{
			if (cb_setAccuracySeconds_I == null)
				cb_setAccuracySeconds_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAccuracySeconds_I);
			return cb_setAccuracySeconds_I;
		}

		static void n_SetAccuracySeconds_I (IntPtr jnienv, IntPtr native__this, int accuracySeconds)
		{
			// Only the instance is wrapped; the seconds value needs no marshalling.
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAccuracySeconds (accuracySeconds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/field[@name='R_SECONDS']"
		[Register ("R_SECONDS")]
		public const int RSeconds = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/field[@name='R_TENTHS_OF_SECONDS']"
		[Register ("R_TENTHS_OF_SECONDS")]
		public const int RTenthsOfSeconds = (int) 1;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setAccuracySeconds' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAccuracySeconds", "(I)V", "GetSetAccuracySeconds_IHandler")]
		public virtual unsafe void SetAccuracySeconds (int accuracySeconds)
		{
			// Lookup key for setAccuracySeconds taking an int.
			const string __id = "setAccuracySeconds.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sent unchanged as a JNI int, like the other accuracy setters.
				__args [0] = new JniArgumentValue (accuracySeconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setLocale callback delegate.
		/// </summary>
		static Delegate cb_setLocale_Ljava_util_Locale_;
#pragma warning disable 0169
		static Delegate GetSetLocale_Ljava_util_Locale_Handler ()
		{
			if (cb_setLocale_Ljava_util_Locale_ == null)
				cb_setLocale_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocale_Ljava_util_Locale_);
			return cb_setLocale_Ljava_util_Locale_;
		}

		static void n_SetLocale_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Locale wrapper borrowed from the calling frame; it is null when Java passes null.
			global::Java.Util.Locale locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer);
			__this.SetLocale (locale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setLocale' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[Register ("setLocale", "(Ljava/util/Locale;)V", "GetSetLocale_Ljava_util_Locale_Handler")]
		public virtual unsafe void SetLocale (global::Java.Util.Locale locale)
		{
			// Lookup key for setLocale taking a java.util.Locale.
			const string __id = "setLocale.(Ljava/util/Locale;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null locale is passed through to Java as null rather than rejected here.
				__args [0] = new JniArgumentValue ((locale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setOrdering callback, whose marshaller takes a boolean.
		/// </summary>
		static Delegate cb_setOrdering_Z;
#pragma warning disable 0169
		static Delegate GetSetOrdering_ZHandler ()
		{
			if (cb_setOrdering_Z == null)
				cb_setOrdering_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOrdering_Z);
			return cb_setOrdering_Z;
		}

		/// <summary>
		/// The flag arrives already converted from the JNI boolean, so only the instance handle
		/// needs wrapping.
		/// </summary>
		static void n_SetOrdering_Z (IntPtr jnienv, IntPtr native__this, bool ordering)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOrdering (ordering);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setOrdering' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOrdering", "(Z)V", "GetSetOrdering_ZHandler")]
		public virtual unsafe void SetOrdering (bool ordering)
		{
			// Lookup key for setOrdering; Z in the signature is the JNI code for boolean.
			const string __id = "setOrdering.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Stored as a JNI boolean value, not a handle, so it has no null case.
				__args [0] = new JniArgumentValue (ordering);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setResolution callback delegate.
		/// </summary>
		static Delegate cb_setResolution_I;
#pragma warning disable 0169
		static Delegate GetSetResolution_IHandler ()
		{
			if (cb_setResolution_I == null)
				cb_setResolution_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetResolution_I);
			return cb_setResolution_I;
		}

		static void n_SetResolution_I (IntPtr jnienv, IntPtr native__this, int resolution)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged to SetResolution, so a managed override sees exactly what
			// Java passed.
			__this.SetResolution (resolution);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setResolution' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResolution", "(I)V", "GetSetResolution_IHandler")]
		public virtual unsafe void SetResolution (int resolution)
		{
			// Lookup key for setResolution taking an int.
			const string __id = "setResolution.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed unchanged; nothing in managed code limits the value to any set of
				// constants.
				__args [0] = new JniArgumentValue (resolution);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setTSA callback delegate.
		/// </summary>
		static Delegate cb_setTSA_Lorg_spongycastle_asn1_x509_GeneralName_;
#pragma warning disable 0169
		static Delegate GetSetTSA_Lorg_spongycastle_asn1_x509_GeneralName_Handler ()
		{
			if (cb_setTSA_Lorg_spongycastle_asn1_x509_GeneralName_ == null)
				cb_setTSA_Lorg_spongycastle_asn1_x509_GeneralName_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTSA_Lorg_spongycastle_asn1_x509_GeneralName_);
			return cb_setTSA_Lorg_spongycastle_asn1_x509_GeneralName_;
		}

		static void n_SetTSA_Lorg_spongycastle_asn1_x509_GeneralName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tsa)
		{
			global::Org.Spongycastle.Tsp.TimeStampTokenGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GeneralName wrapper over a borrowed reference; null when Java passes null.
			global::Org.Spongycastle.Asn1.X509.GeneralName tsa = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.GeneralName> (native_tsa, JniHandleOwnership.DoNotTransfer);
			__this.SetTSA (tsa);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenGenerator']/method[@name='setTSA' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.GeneralName']]"
		[Register ("setTSA", "(Lorg/spongycastle/asn1/x509/GeneralName;)V", "GetSetTSA_Lorg_spongycastle_asn1_x509_GeneralName_Handler")]
		public virtual unsafe void SetTSA (global::Org.Spongycastle.Asn1.X509.GeneralName tsa)
		{
			// Lookup key for setTSA taking an X.509 GeneralName.
			const string __id = "setTSA.(Lorg/spongycastle/asn1/x509/GeneralName;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// GeneralName is a class binding, so its Handle is read directly; null goes to
				// Java as null.
				__args [0] = new JniArgumentValue ((tsa == null) ? IntPtr.Zero : tsa.Handle);
				// Dispatched like the other setters, either virtually or non-virtually according
				// to whether this is a managed subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
