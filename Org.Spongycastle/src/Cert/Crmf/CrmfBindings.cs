/*
 * Exposes three Java classes from the org.spongycastle.cert.crmf package to managed code through
 * JNI. The first is an archive control that reports its archive type, enveloped data, type
 * identifier and value. The second is a builder that takes recipient generators and produces such
 * a control. The third is a builder that takes a values calculator and settings and turns a
 * password into a MAC calculator. Each class keeps one static JniPeerMembers naming its Java
 * class; constructors create the Java object through it, and every member forwards to the Java
 * method keyed by a signature string and wraps the returned reference as a managed peer. Each Java
 * method also has a cached delegate, a handler creating it on first request, and an n_ method that
 * Java calls into, which resolves the managed peer and calls the virtual member so managed
 * overrides answer Java.
 */
namespace Org.Spongycastle.Cert.Crmf
{
	using System;
	using Android.Runtime;
	using Java.Interop;

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/PKIArchiveControl", DoNotGenerateAcw=true)]
	public partial class PKIArchiveControl : global::Java.Lang.Object, global::Org.Spongycastle.Cert.Crmf.IControl {

		/// <summary>
		/// Hides the base member of the same name and returns the JNI handle of the Java class
		/// named in the static _members, so it depends on that field already being initialised.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the per-class member table to the runtime, so method lookups for this instance
		/// happen on this Java class rather than on a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's type with ThresholdType and its class with this
		/// handle to choose between a virtual and a nonvirtual Java call. This keeps a managed
		/// subclass that calls the base member from dispatching back into its own override.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one, for example when a builder's
		/// Build returns a PKIArchiveControl reference that GetObject must wrap; transfer says
		/// whether this peer takes ownership of the given reference.
		/// </summary>
		protected PKIArchiveControl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/constructor[@name='PKIArchiveControl' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.crmf.PKIArchiveOptions']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/crmf/PKIArchiveOptions;)V", "")]
		public unsafe PKIArchiveControl (global::Org.Spongycastle.Asn1.Crmf.PKIArchiveOptions pkiArchiveOptions)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java peer, the Java object exists and
			// creating another would leave two Java instances for one managed object, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// One stack slot per Java constructor parameter; stack lifetime is enough because
			// FinishCreateInstance consumes the buffer before the constructor returns.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null argument is sent as a zero handle, which the Java constructor receives as
			// null; any other value is sent as its existing Java handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((pkiArchiveOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pkiArchiveOptions).Handle);
			// Passing this.GetType() lets the runtime allocate the Java class matching a managed
			// subclass instead of PKIArchiveControl itself.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/crmf/PKIArchiveOptions;)V", this.GetType (), __args);
			// The handle is set before the Java constructor runs, so this managed object is
			// already registered as the peer of the new Java object; TransferLocalRef makes this
			// object the owner of the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same signature and arguments on the allocated
			// object, completing the two-step creation started above.
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/crmf/PKIArchiveOptions;)V", this, __args);
		}
		/// <summary>
		/// Cached callback delegate for getArchiveType; it stays null until the handler below is
		/// first asked for it, and is reused afterwards.
		/// </summary>
		static Delegate cb_getArchiveType;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on ArchiveType, so the runtime calls it
		/// to get the native entry point when binding the Java method to a managed override.
		/// </summary>
		static Delegate GetGetArchiveTypeHandler ()
		{
			if (cb_getArchiveType == null)
				cb_getArchiveType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetArchiveType);
			return cb_getArchiveType;
		}

		/// <summary>
		/// Entry point for calls from Java: it resolves the managed peer from the Java this
		/// reference without taking ownership and reads the virtual property, so a subclass
		/// override answers the Java caller.
		/// </summary>
		static int n_GetArchiveType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ArchiveType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the archive type from the Java object as a plain int, with no wrapping; the class
		/// constants below hold the values 0, 1 and 2 under their Java field names.
		/// </summary>
		public virtual unsafe int ArchiveType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/method[@name='getArchiveType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getArchiveType", "()I", "GetGetArchiveTypeHandler")]
			get {
				const string __id = "getArchiveType.()I";
			
		try {

			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
		} finally {
		}
			}
		}
		/// <summary>
		/// Cached callback delegate for getEnvelopedData, filled on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_getEnvelopedData;
#pragma warning disable 0169
		static Delegate GetGetEnvelopedDataHandler ()
		{
			if (cb_getEnvelopedData == null)
				cb_getEnvelopedData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnvelopedData);
			return cb_getEnvelopedData;
		}

		/// <summary>
		/// Returns an object to Java, so the managed result has to be turned back into a JNI
		/// reference before it leaves.
		/// </summary>
		static IntPtr n_GetEnvelopedData (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference to the Java object behind the managed
			// result, and Java receives that reference as the return value.
			return JNIEnv.ToLocalJniHandle (__this.EnvelopedData);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Cms.CMSEnvelopedData EnvelopedData {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/method[@name='getEnvelopedData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEnvelopedData", "()Lorg/spongycastle/cms/CMSEnvelopedData;", "GetGetEnvelopedDataHandler")]
			get {
				const string __id = "getEnvelopedData.()Lorg/spongycastle/cms/CMSEnvelopedData;";
			
		try {

			// The null argument pointer matches the empty parameter list; the call returns a JNI
			// object reference that the next line takes over.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over the returned local reference, wrapping
				// it in a CMSEnvelopedData peer or reusing one already registered for that Java
				// object.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
			}
		}
		/// <summary>
		/// Cached callback delegate for isEnvelopedData, created once by the handler below.
		/// </summary>
		static Delegate cb_isEnvelopedData;
#pragma warning disable 0169
		static Delegate GetIsEnvelopedDataHandler ()
		{
			if (cb_isEnvelopedData == null)
				cb_isEnvelopedData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnvelopedData);
			return cb_isEnvelopedData;
		}

		/// <summary>
		/// The managed bool goes straight back to Java; a boolean result needs no handle
		/// conversion.
		/// </summary>
		static bool n_IsEnvelopedData (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnvelopedData;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object for its isEnvelopedData boolean; the result is returned as is.
		/// </summary>
		public virtual unsafe bool IsEnvelopedData {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/method[@name='isEnvelopedData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnvelopedData", "()Z", "GetIsEnvelopedDataHandler")]
			get {
				const string __id = "isEnvelopedData.()Z";
			
		try {

			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
		} finally {
		}
			}
		}
		/// <summary>
		/// Cached callback delegate for getType, created once by the handler below.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Static and taking two parameters, so it does not clash with the inherited instance
		/// method object.GetType().
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java object identifier of this control as an ASN1ObjectIdentifier peer; it
		/// is unrelated to System.Type despite the property name.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/method[@name='getType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
			
		try {

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same ownership handling as EnvelopedData: the returned local reference is handed
				// to GetObject.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
			}
		}
		/// <summary>
		/// Cached callback delegate for getValue, created once by the handler below.
		/// </summary>
		static Delegate cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
			return cb_getValue;
		}

		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared as the interface IASN1Encodable, matching the ASN1Encodable return type in the
		/// Java signature, so callers receive whatever implementation GetObject resolves.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.IASN1Encodable Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/method[@name='getValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getValue", "()Lorg/spongycastle/asn1/ASN1Encodable;", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()Lorg/spongycastle/asn1/ASN1Encodable;";
			
		try {

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the reference as the managed interface and takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/field[@name='archiveRemGenPrivKey']"
		[global::Android.Runtime.Register ("archiveRemGenPrivKey")]
		public const int ArchiveRemGenPrivKey = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/field[@name='encryptedPrivKey']"
		[global::Android.Runtime.Register ("encryptedPrivKey")]
		public const int EncryptedPrivKey = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControl']/field[@name='keyGenParameters']"
		[global::Android.Runtime.Register ("keyGenParameters")]
		public const int KeyGenParameters = (int) 1;

		/// <summary>
		/// Per-class member table created at type initialisation with the JNI class name; the
		/// constructor, properties, class_ref, ThresholdClass and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/PKIArchiveControl", typeof (PKIArchiveControl));
	}
}

namespace Org.Spongycastle.Cert.Crmf
{
	using System;
	using Android.Runtime;
	using Java.Interop;

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControlBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/PKIArchiveControlBuilder", DoNotGenerateAcw=true)]
	public partial class PKIArchiveControlBuilder : global::Java.Lang.Object {

		/// <summary>
		/// As in PKIArchiveControl, returns the JNI class handle held by this class's own _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for existing Java builders, such as the one returned by
		/// AddRecipientGenerator.
		/// </summary>
		protected PKIArchiveControlBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControlBuilder']/constructor[@name='PKIArchiveControlBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.pkcs.PrivateKeyInfo'] and parameter[2][@type='org.spongycastle.asn1.x509.GeneralName']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;Lorg/spongycastle/asn1/x509/GeneralName;)V", "")]
		public unsafe PKIArchiveControlBuilder (global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo privateKeyInfo, global::Org.Spongycastle.Asn1.X509.GeneralName generalName)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots in signature order: the private key info first, the general name second.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Each argument is null-checked on its own, so either one may reach Java as null
			// independently of the other.
			__args [0] = new global::Java.Interop.JniArgumentValue ((privateKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKeyInfo).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((generalName == null) ? IntPtr.Zero : ((global::Java.Lang.Object) generalName).Handle);
			// The signature must match the one given to FinishCreateInstance below, so that the
			// allocated object and the constructor run on it agree.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;Lorg/spongycastle/asn1/x509/GeneralName;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;Lorg/spongycastle/asn1/x509/GeneralName;)V", this, __args);
		}
		/// <summary>
		/// Cached callback delegate for addRecipientGenerator; the field name encodes the Java
		/// parameter type so each overload gets its own field.
		/// </summary>
		static Delegate cb_addRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_;
#pragma warning disable 0169
		static Delegate GetAddRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_Handler ()
		{
			if (cb_addRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_ == null)
				cb_addRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_);
			return cb_addRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_;
		}

		/// <summary>
		/// Called from Java with the builder and a generator reference; both are resolved with
		/// DoNotTransfer because the JNI caller still owns them.
		/// </summary>
		static IntPtr n_AddRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientGen)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java argument is wrapped as the managed IRecipientInfoGenerator interface.
			global::Org.Spongycastle.Cms.IRecipientInfoGenerator recipientGen = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.IRecipientInfoGenerator> (native_recipientGen, JniHandleOwnership.DoNotTransfer);
			// The builder from the managed call is turned into a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.AddRecipientGenerator (recipientGen));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControlBuilder']/method[@name='addRecipientGenerator' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cms.RecipientInfoGenerator']]"
		[global::Android.Runtime.Register ("addRecipientGenerator", "(Lorg/spongycastle/cms/RecipientInfoGenerator;)Lorg/spongycastle/cert/crmf/PKIArchiveControlBuilder;", "GetAddRecipientGenerator_Lorg_spongycastle_cms_RecipientInfoGenerator_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder AddRecipientGenerator (global::Org.Spongycastle.Cms.IRecipientInfoGenerator recipientGen)
		{
			const string __id = "addRecipientGenerator.(Lorg/spongycastle/cms/RecipientInfoGenerator;)Lorg/spongycastle/cert/crmf/PKIArchiveControlBuilder;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The interface value is cast to Java.Lang.Object to reach its handle; that cast
				// throws InvalidCastException for an implementation that is not a
				// Java.Lang.Object, and a null generator is sent as a zero handle.
				__args [0] = new JniArgumentValue ((recipientGen == null) ? IntPtr.Zero : ((global::Java.Lang.Object) recipientGen).Handle);

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The builder returned by Java is wrapped as a managed peer, which lets
				// AddRecipientGenerator calls be chained before Build.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for build(OutputEncryptor), created once by the handler below.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_OutputEncryptor_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_operator_OutputEncryptor_Handler ()
		{
			if (cb_build_Lorg_spongycastle_operator_OutputEncryptor_ == null)
				cb_build_Lorg_spongycastle_operator_OutputEncryptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_operator_OutputEncryptor_);
			return cb_build_Lorg_spongycastle_operator_OutputEncryptor_;
		}

		/// <summary>
		/// Java-side entry for build: wraps the encryptor reference without taking ownership, calls
		/// the virtual Build, and returns the control as a new local reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_operator_OutputEncryptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentEncryptor)
		{
			global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControlBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IOutputEncryptor contentEncryptor = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (native_contentEncryptor, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build (contentEncryptor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKIArchiveControlBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.OutputEncryptor']]"
		[global::Android.Runtime.Register ("build", "(Lorg/spongycastle/operator/OutputEncryptor;)Lorg/spongycastle/cert/crmf/PKIArchiveControl;", "GetBuild_Lorg_spongycastle_operator_OutputEncryptor_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl Build (global::Org.Spongycastle.Operator.IOutputEncryptor contentEncryptor)
		{
			const string __id = "build.(Lorg/spongycastle/operator/OutputEncryptor;)Lorg/spongycastle/cert/crmf/PKIArchiveControl;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((contentEncryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptor).Handle);

				// The Java build call produces the control; this wrapper only marshals the
				// encryptor handle in.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is wrapped as a PKIArchiveControl peer, which takes
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKIArchiveControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Per-class member table for the archive control builder, keyed by its JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/PKIArchiveControlBuilder", typeof (PKIArchiveControlBuilder));
	}
}

namespace Org.Spongycastle.Cert.Crmf
{
	using System;
	using Android.Runtime;
	using Java.Interop;

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/PKMACBuilder", DoNotGenerateAcw=true)]
	public partial class PKMACBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by this class's own _members, like the other two
		/// classes.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor used when a Java PKMACBuilder reference needs a managed peer, such
		/// as the builder returned by each setter.
		/// </summary>
		protected PKMACBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/constructor[@name='PKMACBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.crmf.PKMACValuesCalculator']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/cert/crmf/PKMACValuesCalculator;)V", "")]
		public unsafe PKMACBuilder (global::Org.Spongycastle.Cert.Crmf.IPKMACValuesCalculator calculator)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((calculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calculator).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/crmf/PKMACValuesCalculator;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/crmf/PKMACValuesCalculator;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/constructor[@name='PKMACBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.crmf.PKMACValuesCalculator'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/cert/crmf/PKMACValuesCalculator;I)V", "")]
		public unsafe PKMACBuilder (global::Org.Spongycastle.Cert.Crmf.IPKMACValuesCalculator calculator, int maxIterations)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two slots: the calculator handle and the int maxIterations.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((calculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calculator).Handle);
			// The int is passed by value with no handle; any value, including zero or a negative
			// one, is forwarded unchanged to the Java constructor.
			__args [1] = new global::Java.Interop.JniArgumentValue (maxIterations);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/crmf/PKMACValuesCalculator;I)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/crmf/PKMACValuesCalculator;I)V", this, __args);
		}
		/// <summary>
		/// Cached callback delegate for build(char[]); arrayC reflects the [C JNI type of the
		/// parameter.
		/// </summary>
		static Delegate cb_build_arrayC;
#pragma warning disable 0169
		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// Called from Java with a Java char array. The array is copied into a managed char[] and
		/// passed to the virtual Build, then copied back, so edits that a managed override makes to
		/// the password show up in the Java array.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Org.Spongycastle.Cert.Crmf.PKMACBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed char array and leaves the Java
			// reference owned by the caller.
			char[] password = (char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			// Build runs before the copy-back, so the copy carries any change Build made to
			// password, such as overwriting it.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (password));
			// The copy-back is skipped when no managed array was produced.
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[global::Android.Runtime.Register ("build", "([C)Lorg/spongycastle/operator/MacCalculator;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IMacCalculator Build (char[] password)
		{
			// Key for build taking a Java char array ([C) and returning a MacCalculator.
			const string __id = "build.([C)Lorg/spongycastle/operator/MacCalculator;";
			// Copies the managed password into a new Java char array; this method owns that local
			// reference and releases it in the finally block.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even when the Java call throws, so the copy-back and
				// release happen on every path where a password was supplied.
				if (password != null) {
					// Copies the Java array back into the caller's array, so a change the Java
					// build makes to its copy reaches the caller. For a 5-char password, all 5
					// elements are rewritten with the Java values.
					JNIEnv.CopyArray (native_password, password);
					// Deleting the local reference after the copy keeps repeated Build calls from
					// piling up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for setIterationCount, created once by the handler below.
		/// </summary>
		static Delegate cb_setIterationCount_I;
#pragma warning disable 0169
		static Delegate GetSetIterationCount_IHandler ()
		{
			if (cb_setIterationCount_I == null)
				cb_setIterationCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetIterationCount_I);
			return cb_setIterationCount_I;
		}

		/// <summary>
		/// The iteration count arrives as a plain int, so only the builder reference needs
		/// resolving; the returned builder goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetIterationCount_I (IntPtr jnienv, IntPtr native__this, int iterationCount)
		{
			global::Org.Spongycastle.Cert.Crmf.PKMACBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIterationCount (iterationCount));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/method[@name='setIterationCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setIterationCount", "(I)Lorg/spongycastle/cert/crmf/PKMACBuilder;", "GetSetIterationCount_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.PKMACBuilder SetIterationCount (int iterationCount)
		{
			const string __id = "setIterationCount.(I)Lorg/spongycastle/cert/crmf/PKMACBuilder;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The count is forwarded unchanged with no managed-side range check, so only the
				// Java setter decides whether a value such as 0 is accepted.
				__args [0] = new JniArgumentValue (iterationCount);

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the builder Java returns, so setters can be chained, for example
				// SetSaltLength(16).SetIterationCount(1000) followed by Build(password).
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setParameters, created once by the handler below.
		/// </summary>
		static Delegate cb_setParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_;
#pragma warning disable 0169
		static Delegate GetSetParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_Handler ()
		{
			if (cb_setParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_ == null)
				cb_setParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_);
			return cb_setParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_;
		}

		/// <summary>
		/// Resolves both the builder and the PBMParameter argument with DoNotTransfer, since the
		/// JNI caller owns those references.
		/// </summary>
		static IntPtr n_SetParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
		{
			global::Org.Spongycastle.Cert.Crmf.PKMACBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.Cmp.PBMParameter parameters = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cmp.PBMParameter> (native_parameters, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetParameters (parameters));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/method[@name='setParameters' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.cmp.PBMParameter']]"
		[global::Android.Runtime.Register ("setParameters", "(Lorg/spongycastle/asn1/cmp/PBMParameter;)Lorg/spongycastle/cert/crmf/PKMACBuilder;", "GetSetParameters_Lorg_spongycastle_asn1_cmp_PBMParameter_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.PKMACBuilder SetParameters (global::Org.Spongycastle.Asn1.Cmp.PBMParameter parameters)
		{
			const string __id = "setParameters.(Lorg/spongycastle/asn1/cmp/PBMParameter;)Lorg/spongycastle/cert/crmf/PKMACBuilder;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null parameters object is sent as a zero handle, so the Java setter receives
				// null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setSaltLength, created once by the handler below.
		/// </summary>
		static Delegate cb_setSaltLength_I;
#pragma warning disable 0169
		static Delegate GetSetSaltLength_IHandler ()
		{
			if (cb_setSaltLength_I == null)
				cb_setSaltLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetSaltLength_I);
			return cb_setSaltLength_I;
		}

		static IntPtr n_SetSaltLength_I (IntPtr jnienv, IntPtr native__this, int saltLength)
		{
			global::Org.Spongycastle.Cert.Crmf.PKMACBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSaltLength (saltLength));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/method[@name='setSaltLength' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setSaltLength", "(I)Lorg/spongycastle/cert/crmf/PKMACBuilder;", "GetSetSaltLength_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.PKMACBuilder SetSaltLength (int saltLength)
		{
			const string __id = "setSaltLength.(I)Lorg/spongycastle/cert/crmf/PKMACBuilder;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// As with the iteration count, the salt length is sent as a JNI int with no
				// managed-side check.
				__args [0] = new JniArgumentValue (saltLength);

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setSecureRandom, created once by the handler below.
		/// </summary>
		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Cert.Crmf.PKMACBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The random source from Java is wrapped as the managed Java.Security.SecureRandom
			// peer without taking ownership.
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='PKMACBuilder']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cert/crmf/PKMACBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.PKMACBuilder SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cert/crmf/PKMACBuilder;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null random is sent as a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.PKMACBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Per-class member table for PKMACBuilder; both constructors, Build and all setters look
		/// up their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/PKMACBuilder", typeof (PKMACBuilder));
	}
}
