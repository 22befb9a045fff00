/*
 * Lets .NET code use a Java CMS signed-data generator class through JNI. Static string constants
 * are read from Java static fields on each access. Protected Java instance fields (lists and a
 * map) appear as properties that cross the boundary on every get or set. Each bound method comes
 * in a trio: a managed virtual method that packs its arguments and calls the Java method by its
 * "name.signature" key; a static n_ callback that Java invokes when a managed subclass overrides
 * that method; and a Get…Handler that builds and caches the callback delegate. Every accessor goes
 * through the single static _members table tied to the Java class name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']"
    [global::Android.Runtime.Register ("org/spongycastle/cms/CMSSignedGenerator", DoNotGenerateAcw=true)]
    public class CMSSignedGenerator : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DATA']"
		[Register ("DATA")]
		public static string Data {
			// No value is cached here, so every read of this property makes a fresh JNI field
			// lookup and string conversion.
			get {
				// The key is the Java field name, a dot, then its JNI type descriptor; both parts
				// must match the Java declaration exactly or the lookup fails at runtime. The
				// returned reference is a local JNI reference whose raw handle is taken here.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DATA.Ljava/lang/String;").Handle;
				// TransferLocalRef hands the local reference to GetString, which converts it to a
				// .NET string and releases it; the trailing "!" only silences the compiler's
				// nullable warning and adds no runtime check.
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_GOST3411']"
		[Register ("DIGEST_GOST3411")]
		public static string DigestGost3411 {
			get {
				// Same static-field read as Data, keyed by this field's own Java name and the
				// java/lang/String descriptor.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_GOST3411.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_MD5']"
		[Register ("DIGEST_MD5")]
		public static string DigestMd5 {
			get {
				// Same static-field pattern; the string is re-read from Java on each access rather
				// than stored on the managed side.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_MD5.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_RIPEMD128']"
		[Register ("DIGEST_RIPEMD128")]
		public static string DigestRipemd128 {
			get {
				// Static-field read keyed by this field's Java name; a misspelt key would only
				// show up as a failure when the property is first read.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_RIPEMD128.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_RIPEMD160']"
		[Register ("DIGEST_RIPEMD160")]
		public static string DigestRipemd160 {
			get {
				// Same pattern: read the static String field, then convert and release the local
				// reference in one step.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_RIPEMD160.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_RIPEMD256']"
		[Register ("DIGEST_RIPEMD256")]
		public static string DigestRipemd256 {
			get {
				// Static-field read keyed by this field's own name; the descriptor after the dot
				// stays the same for all of these constants.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_RIPEMD256.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_SHA1']"
		[Register ("DIGEST_SHA1")]
		public static string DigestSha1 {
			get {
				// Same static-field pattern as the other digest constants, with the key built from
				// this field's Java name.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_SHA1.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_SHA224']"
		[Register ("DIGEST_SHA224")]
		public static string DigestSha224 {
			get {
				// Static-field read; the Java value is converted into a new .NET string each time
				// the property is read.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_SHA224.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_SHA256']"
		[Register ("DIGEST_SHA256")]
		public static string DigestSha256 {
			get {
				// Same pattern as Data: look up by name and descriptor, then convert while passing
				// ownership of the local reference.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_SHA256.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_SHA384']"
		[Register ("DIGEST_SHA384")]
		public static string DigestSha384 {
			get {
				// Static-field read keyed by this field's Java name.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_SHA384.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='DIGEST_SHA512']"
		[Register ("DIGEST_SHA512")]
		public static string DigestSha512 {
			get {
				// Static-field read keyed by this field's Java name; like the others it does no
				// caching.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("DIGEST_SHA512.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_DSA']"
		[Register ("ENCRYPTION_DSA")]
		public static string EncryptionDsa {
			get {
				// Same static-field pattern, now for the ENCRYPTION_ group of constants, keyed by
				// this field's Java name.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_DSA.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_ECDSA']"
		[Register ("ENCRYPTION_ECDSA")]
		public static string EncryptionEcdsa {
			get {
				// Static-field read keyed by this field's Java name and String descriptor.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_ECDSA.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_ECGOST3410']"
		[Register ("ENCRYPTION_ECGOST3410")]
		public static string EncryptionEcgost3410 {
			get {
				// Static-field read; the key string has to match the Java field name character for
				// character.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_ECGOST3410.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_ECGOST3410_2012_256']"
		[Register ("ENCRYPTION_ECGOST3410_2012_256")]
		public static string EncryptionEcgost34102012256 {
			get {
				// Static-field read; the C# property name drops the underscores, but the key keeps
				// the Java spelling with them.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_ECGOST3410_2012_256.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_ECGOST3410_2012_512']"
		[Register ("ENCRYPTION_ECGOST3410_2012_512")]
		public static string EncryptionEcgost34102012512 {
			get {
				// Same as the field above, differing only in the trailing part of the Java name.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_ECGOST3410_2012_512.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_GOST3410']"
		[Register ("ENCRYPTION_GOST3410")]
		public static string EncryptionGost3410 {
			get {
				// Static-field read keyed by this field's Java name.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_GOST3410.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_RSA']"
		[Register ("ENCRYPTION_RSA")]
		public static string EncryptionRsa {
			get {
				// Static-field read keyed by this field's Java name.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_RSA.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='ENCRYPTION_RSA_PSS']"
		[Register ("ENCRYPTION_RSA_PSS")]
		public static string EncryptionRsaPss {
			get {
				// Static-field read keyed by this field's Java name, underscores kept as in Java.
				global::System.IntPtr __ptr = _members.StaticFields.GetObjectValue ("ENCRYPTION_RSA_PSS.Ljava/lang/String;").Handle;
				return JNIEnv.GetString (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='_signers']"
		[Register ("_signers")]
		protected global::System.Collections.IList Signers {
			// The getter reads the Java instance field of this object each time, so it sees the
			// Java object's current value rather than a managed copy.
			get {
				// The instance-field key has the same "name.descriptor" form as the static fields,
				// here with a java/util/List descriptor, and it needs this object as the target.
				IntPtr __ptr = _members.InstanceFields.GetObjectValue ("_signers.Ljava/util/List;", this).Handle;
				// FromJniHandle takes over the local reference (TransferLocalRef), so no separate
				// DeleteLocalRef is needed on this path.
				return global::Android.Runtime.JavaList.FromJniHandle (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
			// The setter replaces the Java field with a Java list built from, or taken from, the
			// given managed list.
			set {
				// ToLocalJniHandle yields a local reference that this setter owns and must release
				// itself.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					// The Java field keeps its own hold on the list once it is set, so the local
					// reference is no longer needed after this call.
					_members.InstanceFields.SetValue ("_signers.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					// In a finally block, so the local reference is freed even if SetValue throws
					// and local references do not pile up on this thread.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='certs']"
		[Register ("certs")]
		protected global::System.Collections.IList Certs {
			// Same field-wrapping pattern as Signers, for the Java field named certs.
			get {
				IntPtr __ptr = _members.InstanceFields.GetObjectValue ("certs.Ljava/util/List;", this).Handle;
				return global::Android.Runtime.JavaList.FromJniHandle (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Converted to a Java list local reference that this setter is responsible for
				// deleting.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("certs.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					// Released in finally whether or not the field write succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='crls']"
		[Register ("crls")]
		protected global::System.Collections.IList Crls {
			// Same field-wrapping pattern, for the Java field named crls.
			get {
				IntPtr __ptr = _members.InstanceFields.GetObjectValue ("crls.Ljava/util/List;", this).Handle;
				return global::Android.Runtime.JavaList.FromJniHandle (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// The managed list is turned into a Java list local reference before being stored.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("crls.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					// Local reference released after the store, on success or failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='digests']"
		[Register ("digests")]
		protected global::System.Collections.IDictionary Digests {
			// Like the list properties, but the Java field is a java/util/Map, so JavaDictionary
			// does the wrapping and the conversion.
			get {
				IntPtr __ptr = _members.InstanceFields.GetObjectValue ("digests.Ljava/util/Map;", this).Handle;
				// The returned dictionary takes ownership of the local reference through
				// TransferLocalRef.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// ToLocalJniHandle on JavaDictionary gives a Java map local reference that must be
				// freed below.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("digests.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally so a failed SetValue does not leak the local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/field[@name='signerGens']"
		[Register ("signerGens")]
		protected global::System.Collections.IList SignerGens {
			// Same list pattern for the Java field named signerGens.
			get {
				IntPtr __ptr = _members.InstanceFields.GetObjectValue ("signerGens.Ljava/util/List;", this).Handle;
				return global::Android.Runtime.JavaList.FromJniHandle (__ptr, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Managed list converted to a Java list local reference for the field write.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("signerGens.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					// Local reference dropped once the Java field holds its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by every accessor in this class: it ties the JNI class name to this managed type
		/// and resolves the field and method IDs named by the key strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSSignedGenerator", typeof (CMSSignedGenerator));

		/// <summary>
		/// Raw JNI class handle taken from _members; "new" hides the base class member of the same
		/// name so this binding reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table, so inherited
		/// helpers resolve members against the right Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type registered in _members, that is CMSSignedGenerator itself, even when
		/// the instance is of a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when Java already holds the object and a managed wrapper is needed; transfer says
		/// whether the wrapper takes over the given reference.
		/// </summary>
		protected CMSSignedGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/constructor[@name='CMSSignedGenerator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe CMSSignedGenerator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this managed peer is
			// being attached to it, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Passing GetType() rather than this class means a managed subclass gets its own
			// matching Java class instantiated, so Java calls on it can reach the subclass
			// overrides.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before the Java constructor runs, so any callback made during
			// construction can find this managed instance.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor on the object allocated above, completing the
			// two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Null until Java first asks for the handler; then it holds the delegate so later requests
		/// reuse it.
		/// </summary>
		static Delegate? cb_getGeneratedDigests;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of the Register attribute and
		/// calls it when binding a managed override to the Java method.
		/// </summary>
		static Delegate GetGetGeneratedDigestsHandler ()
		{
			// Lazy initialisation: the marshalling delegate is built only on first use, and the
			// same instance is returned afterwards.
			if (cb_getGeneratedDigests == null)
				cb_getGeneratedDigests = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGeneratedDigests));
			return cb_getGeneratedDigests;
		}

		/// <summary>
		/// Entry point from Java when getGeneratedDigests is dispatched to a managed override; both
		/// pointers are supplied by JNI.
		/// </summary>
		static IntPtr n_GetGeneratedDigests (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this object belongs to the JNI caller and
			// must not be released here.
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed dictionary returned by the property is converted into a Java map local
			// reference, which goes back to Java as the return value.
			return global::Android.Runtime.JavaDictionary.ToLocalJniHandle (__this.GeneratedDigests);
		}
#pragma warning restore 0169

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='getGeneratedDigests' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.IDictionary GeneratedDigests {
			// Registering the getter links the property to the Java getter and names the handler
			// used when a subclass overrides it.
			[Register ("getGeneratedDigests", "()Ljava/util/Map;", "GetGetGeneratedDigestsHandler")]
			get {
				// The id uses the same "name.signature" form as the Register attribute, here for a
				// method with no parameters returning java/util/Map.
				const string __id = "getGeneratedDigests.()Ljava/util/Map;";
				// Virtual invocation, so a Java-side override of getGeneratedDigests runs instead
				// of the base implementation; no arguments are passed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned map's local reference is handed to the dictionary wrapper, which
				// then owns it.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached callback delegate for addAttributeCertificate, built on first request.
		/// </summary>
		static Delegate? cb_addAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate around the n_ callback below and keeps it for reuse.
		/// </summary>
		static Delegate GetAddAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_Handler ()
		{
			if (cb_addAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_ == null)
				cb_addAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_));
			return cb_addAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_;
		}

		/// <summary>
		/// Called from Java with the raw object and argument references when a managed subclass
		/// overrides addAttributeCertificate.
		/// </summary>
		static void n_AddAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrCert)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Nullable because Java may pass null; DoNotTransfer since the argument reference
			// still belongs to the caller.
			global::Org.Spongycastle.Cert.X509AttributeCertificateHolder? attrCert = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (native_attrCert, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so the managed override is the code that
			// actually runs.
			__this.AddAttributeCertificate (attrCert);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addAttributeCertificate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509AttributeCertificateHolder']]"
		[Register ("addAttributeCertificate", "(Lorg/spongycastle/cert/X509AttributeCertificateHolder;)V", "GetAddAttributeCertificate_Lorg_spongycastle_cert_X509AttributeCertificateHolder_Handler")]
		public virtual unsafe void AddAttributeCertificate (global::Org.Spongycastle.Cert.X509AttributeCertificateHolder? attrCert)
		{
			// Key combining the Java method name and its JNI signature; it picks this exact
			// overload in Java.
			const string __id = "addAttributeCertificate.(Lorg/spongycastle/cert/X509AttributeCertificateHolder;)V";
			// Argument buffer on the stack, valid only for the duration of this call; its size
			// matches the single parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument becomes IntPtr.Zero, which Java receives as null; otherwise the
			// existing object's handle is passed without creating a new reference.
			__args [0] = new JniArgumentValue ((attrCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrCert).Handle);
			// Virtual invocation of the Java method, passing this object as the target.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addAttributeCertificates, null until first requested.
		/// </summary>
		static Delegate? cb_addAttributeCertificates_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once around the n_ callback and returns the cached instance
		/// afterwards.
		/// </summary>
		static Delegate GetAddAttributeCertificates_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addAttributeCertificates_Lorg_spongycastle_util_Store_ == null)
				cb_addAttributeCertificates_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddAttributeCertificates_Lorg_spongycastle_util_Store_));
			return cb_addAttributeCertificates_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Java-to-managed bridge for overrides of addAttributeCertificates.
		/// </summary>
		static void n_AddAttributeCertificates_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrStore)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The store arrives as the managed interface type; null is preserved as null.
			global::Org.Spongycastle.Util.IStore? attrStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_attrStore, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method so that an override is honoured.
			__this.AddAttributeCertificates (attrStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addAttributeCertificates' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addAttributeCertificates", "(Lorg/spongycastle/util/Store;)V", "GetAddAttributeCertificates_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddAttributeCertificates (global::Org.Spongycastle.Util.IStore? attrStore)
		{
			// Method name and JNI signature identifying the Store overload.
			const string __id = "addAttributeCertificates.(Lorg/spongycastle/util/Store;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// IStore is an interface, so the argument is cast to Java.Lang.Object to get its
			// handle; a managed implementation that does not derive from Java.Lang.Object makes
			// this cast throw InvalidCastException before any Java call.
			__args [0] = new JniArgumentValue ((attrStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrStore).Handle);
			// Calls the Java method virtually with the single argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addCRL.
		/// </summary>
		static Delegate? cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the marshalling delegate for the addCRL callback.
		/// </summary>
		static Delegate GetAddCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler ()
		{
			if (cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_ == null)
				cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddCRL_Lorg_spongycastle_cert_X509CRLHolder_));
			return cb_addCRL_Lorg_spongycastle_cert_X509CRLHolder_;
		}

		/// <summary>
		/// Entry from Java when addCRL is overridden on the managed side.
		/// </summary>
		static void n_AddCRL_Lorg_spongycastle_cert_X509CRLHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crl)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java CRL reference without taking ownership; null stays null.
			global::Org.Spongycastle.Cert.X509CRLHolder? crl = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CRLHolder> (native_crl, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed implementation.
			__this.AddCRL (crl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addCRL' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CRLHolder']]"
		[Register ("addCRL", "(Lorg/spongycastle/cert/X509CRLHolder;)V", "GetAddCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler")]
		public virtual unsafe void AddCRL (global::Org.Spongycastle.Cert.X509CRLHolder? crl)
		{
			// Key for addCRL taking a single CRL holder.
			const string __id = "addCRL.(Lorg/spongycastle/cert/X509CRLHolder;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The CRL holder is a bound class with its own Handle, so no cast is needed here,
			// unlike the Store overloads.
			__args [0] = new JniArgumentValue ((crl == null) ? IntPtr.Zero : crl.Handle);
			// Void virtual call into Java with one argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addCRLs.
		/// </summary>
		static Delegate? cb_addCRLs_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and then reuses it.
		/// </summary>
		static Delegate GetAddCRLs_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addCRLs_Lorg_spongycastle_util_Store_ == null)
				cb_addCRLs_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddCRLs_Lorg_spongycastle_util_Store_));
			return cb_addCRLs_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Java-to-managed bridge for overrides of addCRLs.
		/// </summary>
		static void n_AddCRLs_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crlStore)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Store argument wrapped as the managed interface; DoNotTransfer leaves the reference
			// with the caller.
			global::Org.Spongycastle.Util.IStore? crlStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_crlStore, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method.
			__this.AddCRLs (crlStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addCRLs' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addCRLs", "(Lorg/spongycastle/util/Store;)V", "GetAddCRLs_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddCRLs (global::Org.Spongycastle.Util.IStore? crlStore)
		{
			// Key selecting the Store overload of addCRLs.
			const string __id = "addCRLs.(Lorg/spongycastle/util/Store;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Cast to Java.Lang.Object is needed to reach the handle of an interface-typed
			// argument; null maps to a Java null.
			__args [0] = new JniArgumentValue ((crlStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crlStore).Handle);
			// Void virtual call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addCertificate.
		/// </summary>
		static Delegate? cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the addCertificate callback delegate and keeps it.
		/// </summary>
		static Delegate GetAddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			if (cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_));
			return cb_addCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
		}

		/// <summary>
		/// Called by Java when a managed subclass overrides addCertificate.
		/// </summary>
		static void n_AddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certificate)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Nullable wrapper around the certificate reference; ownership stays with the caller.
			global::Org.Spongycastle.Cert.X509CertificateHolder? certificate = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_certificate, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed override.
			__this.AddCertificate (certificate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addCertificate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[Register ("addCertificate", "(Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetAddCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe void AddCertificate (global::Org.Spongycastle.Cert.X509CertificateHolder? certificate)
		{
			// Key for the single-certificate overload of addCertificate.
			const string __id = "addCertificate.(Lorg/spongycastle/cert/X509CertificateHolder;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the certificate's existing handle, or a Java null when the argument is null.
			__args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : certificate.Handle);
			// Void virtual call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addCertificates.
		/// </summary>
		static Delegate? cb_addCertificates_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and returns the cached copy afterwards.
		/// </summary>
		static Delegate GetAddCertificates_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addCertificates_Lorg_spongycastle_util_Store_ == null)
				cb_addCertificates_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddCertificates_Lorg_spongycastle_util_Store_));
			return cb_addCertificates_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Java-to-managed bridge for overrides of addCertificates.
		/// </summary>
		static void n_AddCertificates_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certStore)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Store reference wrapped as IStore without taking ownership.
			global::Org.Spongycastle.Util.IStore? certStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_certStore, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method.
			__this.AddCertificates (certStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addCertificates' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Store']]"
		[Register ("addCertificates", "(Lorg/spongycastle/util/Store;)V", "GetAddCertificates_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddCertificates (global::Org.Spongycastle.Util.IStore? certStore)
		{
			// Key selecting the Store overload of addCertificates.
			const string __id = "addCertificates.(Lorg/spongycastle/util/Store;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Interface argument cast to Java.Lang.Object for its handle; null becomes a Java
			// null.
			__args [0] = new JniArgumentValue ((certStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certStore).Handle);
			// Void virtual call with one argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for the ASN1Encodable overload of addOtherRevocationInfo; the
		/// two overloads keep separate delegates.
		/// </summary>
		static Delegate? cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the two-argument callback delegate; the PPLL_V shape is JNI env, this, two
		/// object arguments and a void return.
		/// </summary>
		static Delegate GetAddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_));
			return cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// Called by Java for overrides of the ASN1Encodable overload; both arguments arrive as raw
		/// references.
		/// </summary>
		static void n_AddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_otherRevocationInfoFormat, IntPtr native_otherRevocationInfo)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The format identifier is wrapped without taking ownership; null stays null.
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? otherRevocationInfoFormat = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_otherRevocationInfoFormat, JniHandleOwnership.DoNotTransfer);
			// Second argument wrapped as the IASN1Encodable interface.
			global::Org.Spongycastle.Asn1.IASN1Encodable? otherRevocationInfo = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_otherRevocationInfo, JniHandleOwnership.DoNotTransfer);
			// The static type IASN1Encodable makes C# overload resolution choose the matching
			// managed overload.
			__this.AddOtherRevocationInfo (otherRevocationInfoFormat, otherRevocationInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addOtherRevocationInfo' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.ASN1Encodable']]"
		[Register ("addOtherRevocationInfo", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V", "GetAddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe void AddOtherRevocationInfo (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? otherRevocationInfoFormat, global::Org.Spongycastle.Asn1.IASN1Encodable? otherRevocationInfo)
		{
			// The JNI signature here ends in ASN1Encodable, which tells this overload apart from
			// the Store one below, though both share the Java name.
			const string __id = "addOtherRevocationInfo.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)V";
			// Two-slot argument buffer, filled in Java parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// First slot is the format identifier handle, or a Java null.
			__args [0] = new JniArgumentValue ((otherRevocationInfoFormat == null) ? IntPtr.Zero : otherRevocationInfoFormat.Handle);
			// Second slot needs the Java.Lang.Object cast because the parameter is typed as an
			// interface.
			__args [1] = new JniArgumentValue ((otherRevocationInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherRevocationInfo).Handle);
			// Void virtual call with both arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for the Store overload of addOtherRevocationInfo.
		/// </summary>
		static Delegate? cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Store-overload delegate on first use and then reuses it.
		/// </summary>
		static Delegate GetAddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_Handler ()
		{
			if (cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_ == null)
				cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_));
			return cb_addOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_;
		}

		/// <summary>
		/// Java-to-managed bridge for overrides of the Store overload.
		/// </summary>
		static void n_AddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_ (IntPtr jnienv, IntPtr native__this, IntPtr native_otherRevocationInfoFormat, IntPtr native_otherRevocationInfos)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Format identifier wrapped without taking ownership.
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? otherRevocationInfoFormat = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_otherRevocationInfoFormat, JniHandleOwnership.DoNotTransfer);
			// Second argument wrapped as IStore, which routes the call below to the Store
			// overload.
			global::Org.Spongycastle.Util.IStore? otherRevocationInfos = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (native_otherRevocationInfos, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed Store overload through virtual dispatch.
			__this.AddOtherRevocationInfo (otherRevocationInfoFormat, otherRevocationInfos);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addOtherRevocationInfo' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.util.Store']]"
		[Register ("addOtherRevocationInfo", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/util/Store;)V", "GetAddOtherRevocationInfo_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_util_Store_Handler")]
		public virtual unsafe void AddOtherRevocationInfo (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? otherRevocationInfoFormat, global::Org.Spongycastle.Util.IStore? otherRevocationInfos)
		{
			// Signature ending in util/Store selects the Java overload that takes a store of
			// revocation entries.
			const string __id = "addOtherRevocationInfo.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/util/Store;)V";
			// Two argument slots, in Java parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Format identifier handle, or a Java null for a null argument.
			__args [0] = new JniArgumentValue ((otherRevocationInfoFormat == null) ? IntPtr.Zero : otherRevocationInfoFormat.Handle);
			// Interface-typed store cast to Java.Lang.Object for its handle.
			__args [1] = new JniArgumentValue ((otherRevocationInfos == null) ? IntPtr.Zero : ((global::Java.Lang.Object) otherRevocationInfos).Handle);
			// Void virtual call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addSignerInfoGenerator.
		/// </summary>
		static Delegate? cb_addSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the addSignerInfoGenerator callback delegate.
		/// </summary>
		static Delegate GetAddSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_Handler ()
		{
			if (cb_addSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_ == null)
				cb_addSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_));
			return cb_addSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_;
		}

		/// <summary>
		/// Called by Java when a managed subclass overrides addSignerInfoGenerator.
		/// </summary>
		static void n_AddSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_infoGen)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the generator reference; null is passed through as null.
			global::Org.Spongycastle.Cms.SignerInfoGenerator? infoGen = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInfoGenerator> (native_infoGen, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed override.
			__this.AddSignerInfoGenerator (infoGen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addSignerInfoGenerator' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cms.SignerInfoGenerator']]"
		[Register ("addSignerInfoGenerator", "(Lorg/spongycastle/cms/SignerInfoGenerator;)V", "GetAddSignerInfoGenerator_Lorg_spongycastle_cms_SignerInfoGenerator_Handler")]
		public virtual unsafe void AddSignerInfoGenerator (global::Org.Spongycastle.Cms.SignerInfoGenerator? infoGen)
		{
			// Key for addSignerInfoGenerator with its single parameter.
			const string __id = "addSignerInfoGenerator.(Lorg/spongycastle/cms/SignerInfoGenerator;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Generator handle, or a Java null.
			__args [0] = new JniArgumentValue ((infoGen == null) ? IntPtr.Zero : infoGen.Handle);
			// Void virtual call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addSigners.
		/// </summary>
		static Delegate? cb_addSigners_Lorg_spongycastle_cms_SignerInformationStore_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the addSigners delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetAddSigners_Lorg_spongycastle_cms_SignerInformationStore_Handler ()
		{
			if (cb_addSigners_Lorg_spongycastle_cms_SignerInformationStore_ == null)
				cb_addSigners_Lorg_spongycastle_cms_SignerInformationStore_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddSigners_Lorg_spongycastle_cms_SignerInformationStore_));
			return cb_addSigners_Lorg_spongycastle_cms_SignerInformationStore_;
		}

		/// <summary>
		/// Java-to-managed bridge for overrides of addSigners.
		/// </summary>
		static void n_AddSigners_Lorg_spongycastle_cms_SignerInformationStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signerStore)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Signer store wrapped without taking ownership.
			global::Org.Spongycastle.Cms.SignerInformationStore? signerStore = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (native_signerStore, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method.
			__this.AddSigners (signerStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='addSigners' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cms.SignerInformationStore']]"
		[Register ("addSigners", "(Lorg/spongycastle/cms/SignerInformationStore;)V", "GetAddSigners_Lorg_spongycastle_cms_SignerInformationStore_Handler")]
		public virtual unsafe void AddSigners (global::Org.Spongycastle.Cms.SignerInformationStore? signerStore)
		{
			// Key for addSigners taking a SignerInformationStore.
			const string __id = "addSigners.(Lorg/spongycastle/cms/SignerInformationStore;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The store type is a bound class, so its Handle is used directly; null becomes a Java
			// null.
			__args [0] = new JniArgumentValue ((signerStore == null) ? IntPtr.Zero : signerStore.Handle);
			// Void virtual call with one argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for getBaseParameters, which returns a map built from a content
		/// type, a digest algorithm and a hash.
		/// </summary>
		static Delegate? cb_getBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate; PPLLL_L means three object arguments and an object return.
		/// </summary>
		static Delegate GetGetBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_getBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_GetBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB));
			return cb_getBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// Java calls this when getBaseParameters is overridden in managed code; the byte array
		/// arrives as a raw Java array reference.
		/// </summary>
		static IntPtr n_GetBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_contentType, IntPtr native_digAlgId, IntPtr native_hash)
		{
			global::Org.Spongycastle.Cms.CMSSignedGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Content type wrapped without taking ownership.
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? contentType = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_contentType, JniHandleOwnership.DoNotTransfer);
			// Digest algorithm identifier wrapped the same way.
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? digAlgId = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_digAlgId, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array, so the override works
			// on a copy rather than on Java memory.
			byte[]? hash = (byte[]?) JNIEnv.GetArray (native_hash, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's dictionary is converted to a Java map local reference before the
			// array copy-back below.
			var __ret = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (__this.GetBaseParameters (contentType, digAlgId, hash));
			// Writes the managed copy back into the Java array so any change the override made to
			// hash reaches the Java caller; skipped when Java passed null.
			if (hash != null)
				JNIEnv.CopyArray (hash, native_hash);
			// The map reference goes back to Java as the method's result.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedGenerator']/method[@name='getBaseParameters' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[Register ("getBaseParameters", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Ljava/util/Map;", "GetGetBaseParameters_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		protected virtual unsafe global::System.Collections.IDictionary? GetBaseParameters (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? contentType, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? digAlgId, byte[]? hash)
		{
			// Key for the three-parameter getBaseParameters returning java/util/Map.
			const string __id = "getBaseParameters.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Ljava/util/Map;";
			// NewArray copies the managed bytes into a new Java array, giving a local reference
			// that this method must release.
			IntPtr native_hash = JNIEnv.NewArray (hash);
			try {
				// Three argument slots, in Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Content type handle, or a Java null.
				__args [0] = new JniArgumentValue ((contentType == null) ? IntPtr.Zero : contentType.Handle);
				// Digest algorithm identifier handle, or a Java null.
				__args [1] = new JniArgumentValue ((digAlgId == null) ? IntPtr.Zero : digAlgId.Handle);
				// The Java array copy, not the managed array, is what Java receives.
				__args [2] = new JniArgumentValue (native_hash);
				// Virtual call, so a Java-side override runs if there is one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned map's local reference is handed to the dictionary wrapper; the
				// finally block still runs after this return.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
						// Only when a managed array was supplied, since otherwise there is nothing
						// to copy back.
						if (hash != null) {
							// Copies the Java array back into the caller's managed array so any
							// bytes changed on the Java side show up for the caller, for example
							// if Java overwrote hash[0] with 0x7F the caller sees 0x7F at index 0.
							JNIEnv.CopyArray (native_hash, hash);
							// Releases the local reference to the Java array copy once its
							// contents are copied back.
							JNIEnv.DeleteLocalRef (native_hash);
						}
			}
		}
	}
}
