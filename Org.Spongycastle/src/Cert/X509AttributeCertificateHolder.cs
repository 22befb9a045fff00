/*
 * Exposes a Java attribute-certificate holder object to managed code through JNI. Each public
 * constructor, property and method forwards to the Java method named in its Register attribute. It
 * looks that method up through the shared static _members table and runs it on the Java object
 * behind Handle. Java results come back as managed wrappers, collections or copied arrays, and
 * managed arguments go out as Java references or new Java arrays. Each Java method also has a cb_
 * delegate field, a Get...Handler method that builds that delegate once, and an n_ method that
 * lets Java code reach a managed override by mapping the JNI this pointer back to its managed
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {
	
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw means no Java wrapper class is
	/// generated for this type, so calls go to the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509AttributeCertificateHolder", DoNotGenerateAcw=true)]
	public class X509AttributeCertificateHolder : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Org.Spongycastle.Util.IEncodable {

		/// <summary>
		/// Handle of the Java class, read from the shared member table. The new modifier hides the
		/// inherited member of the same name instead of overriding it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base type reads constructor and method lookups from here, so every JNI call in this
		/// type goes through _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType come from _members rather than from GetType(), so a
		/// managed subclass still reports this Java class and this managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the given reference (for example TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		protected X509AttributeCertificateHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/constructor[@name='X509AttributeCertificateHolder' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe X509AttributeCertificateHolder (byte[] certEncoding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this instance, it is kept and no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array and passed as a local
			// reference. The JNI descriptor ([B)V means one byte[] argument and a void return.
			IntPtr native_certEncoding = JNIEnv.NewArray (certEncoding);
			try {
				// The argument buffer lives on the stack and is only valid while this constructor
				// runs. It has one slot per parameter in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_certEncoding);
				// Starts creating the Java object for the runtime type of this instance. SetHandle
				// then takes over the local reference that comes back and binds it to this
				// wrapper. Only after that does FinishCreateInstance complete construction, using
				// the same descriptor and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// This block runs whether or not construction threw, and it acts only when the
				// input array is not null. The copy-back writes the Java array's current contents
				// into certEncoding, so the caller's array matches what the Java constructor left
				// in it.
				if (certEncoding != null) {
					JNIEnv.CopyArray (native_certEncoding, certEncoding);
					// The temporary Java array is a local reference. Deleting it here stops each
					// constructor call from leaving one more entry in the JNI local reference
					// table.
					JNIEnv.DeleteLocalRef (native_certEncoding);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/constructor[@name='X509AttributeCertificateHolder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AttributeCertificate']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/AttributeCertificate;)V", "")]
		public unsafe X509AttributeCertificateHolder (global::Org.Spongycastle.Asn1.X509.AttributeCertificate attrCert) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in the byte[] constructor when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null certificate is sent to Java as a null reference. Otherwise the existing Java
			// object's handle is passed directly, so unlike the byte[] constructor there is no
			// temporary reference to free afterwards.
			__args [0] = new JniArgumentValue ((attrCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrCert).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x509/AttributeCertificate;)V", GetType (), __args);
			// SetHandle takes over the local reference returned by the start call before
			// FinishCreateInstance runs, matching the order used in the byte[] constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x509/AttributeCertificate;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of getCriticalExtensionOIDs. It stays
		/// null until its handler method is first called.
		/// </summary>
		static Delegate cb_getCriticalExtensionOIDs;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CriticalExtensionOIDs names this method, so the runtime finds
		/// it by name. It builds the delegate around n_GetCriticalExtensionOIDs on the first call
		/// and returns the cached delegate after that.
		/// </summary>
		static Delegate GetGetCriticalExtensionOIDsHandler ()
		{
			if (cb_getCriticalExtensionOIDs == null)
				cb_getCriticalExtensionOIDs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCriticalExtensionOIDs);
			return cb_getCriticalExtensionOIDs;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java object. GetObject with
		/// DoNotTransfer finds the managed wrapper without taking over that reference. The virtual
		/// property then runs, possibly a managed override, and its collection is turned into a
		/// local reference to a Java set for the caller.
		/// </summary>
		static IntPtr n_GetCriticalExtensionOIDs (IntPtr jnienv, IntPtr native__this)
		{
			return JavaSet.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CriticalExtensionOIDs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as a non-generic ICollection because the Java method returns a java.util.Set.
		/// </summary>
		public virtual unsafe global::System.Collections.ICollection CriticalExtensionOIDs {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getCriticalExtensionOIDs' and count(parameter)=0]"
			[Register ("getCriticalExtensionOIDs", "()Ljava/util/Set;", "GetGetCriticalExtensionOIDsHandler")]
			get {
				// The invoke string is the Java method name and its JNI descriptor joined by a
				// dot. The returned local reference goes to JavaSet with TransferLocalRef, so the
				// wrapper owns it and no separate delete is needed.
				return JavaSet.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCriticalExtensionOIDs.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getExtensionOIDs, filled by the handler below in the same way as the
		/// critical-extension callback above.
		/// </summary>
		static Delegate cb_getExtensionOIDs;
#pragma warning disable 0169
		static Delegate GetGetExtensionOIDsHandler ()
		{
			if (cb_getExtensionOIDs == null)
				cb_getExtensionOIDs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtensionOIDs);
			return cb_getExtensionOIDs;
		}

		/// <summary>
		/// Unlike the set-valued members, this result goes back to Java through JavaList, as a
		/// java.util.List.
		/// </summary>
		static IntPtr n_GetExtensionOIDs (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExtensionOIDs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposed as an IList because the Java getExtensionOIDs returns a java.util.List rather
		/// than a set, so the entries keep the order the Java list gives them.
		/// </summary>
		public virtual unsafe global::System.Collections.IList ExtensionOIDs {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getExtensionOIDs' and count(parameter)=0]"
			[Register ("getExtensionOIDs", "()Ljava/util/List;", "GetGetExtensionOIDsHandler")]
			get {
				return JavaList.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExtensionOIDs.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getExtensions;
#pragma warning disable 0169
		static Delegate GetGetExtensionsHandler ()
		{
			if (cb_getExtensions == null)
				cb_getExtensions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtensions);
			return cb_getExtensions;
		}

		/// <summary>
		/// Gives the Java caller a local reference to the Java object behind the managed Extensions
		/// result.
		/// </summary>
		static IntPtr n_GetExtensions (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Extensions);
		}
#pragma warning restore 0169

		/// <summary>
		/// GetObject with TransferLocalRef returns a managed Extensions wrapper for the Java object
		/// and takes over the local reference.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.Extensions Extensions {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getExtensions' and count(parameter)=0]"
			[Register ("getExtensions", "()Lorg/spongycastle/asn1/x509/Extensions;", "GetGetExtensionsHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extensions> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExtensions.()Lorg/spongycastle/asn1/x509/Extensions;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_hasExtensions;
#pragma warning disable 0169
		static Delegate GetHasExtensionsHandler ()
		{
			if (cb_hasExtensions == null)
				cb_hasExtensions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasExtensions);
			return cb_hasExtensions;
		}

		/// <summary>
		/// A boolean needs no reference conversion, so the managed value goes back to Java as is.
		/// </summary>
		static bool n_HasExtensions (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasExtensions;
		}
#pragma warning restore 0169

		/// <summary>
		/// InvokeVirtualBooleanMethod hands back the Java boolean directly as a bool, with no
		/// object handle involved.
		/// </summary>
		public virtual unsafe bool HasExtensions {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='hasExtensions' and count(parameter)=0]"
			[Register ("hasExtensions", "()Z", "GetHasExtensionsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasExtensions.()Z", this, null);
			}
		}

		static Delegate cb_getHolder;
#pragma warning disable 0169
		static Delegate GetGetHolderHandler ()
		{
			if (cb_getHolder == null)
				cb_getHolder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHolder);
			return cb_getHolder;
		}

		static IntPtr n_GetHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback pattern, returning a local reference to the Java object behind the
			// managed Holder result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Holder);
		}
#pragma warning restore 0169

		/// <summary>
		/// The certificate's holder, wrapped as AttributeCertificateHolder. That type is separate
		/// from this class despite the similar name.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Cert.AttributeCertificateHolder Holder {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getHolder' and count(parameter)=0]"
			[Register ("getHolder", "()Lorg/spongycastle/cert/AttributeCertificateHolder;", "GetGetHolderHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.AttributeCertificateHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHolder.()Lorg/spongycastle/cert/AttributeCertificateHolder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getIssuer;
#pragma warning disable 0169
		static Delegate GetGetIssuerHandler ()
		{
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuer);
			return cb_getIssuer;
		}

		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Issuer);
		}
#pragma warning restore 0169

		/// <summary>
		/// The issuer returned by the Java getIssuer, wrapped as AttributeCertificateIssuer.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Cert.AttributeCertificateIssuer Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Lorg/spongycastle/cert/AttributeCertificateIssuer;", "GetGetIssuerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.AttributeCertificateIssuer> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIssuer.()Lorg/spongycastle/cert/AttributeCertificateIssuer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNonCriticalExtensionOIDs;
#pragma warning disable 0169
		static Delegate GetGetNonCriticalExtensionOIDsHandler ()
		{
			if (cb_getNonCriticalExtensionOIDs == null)
				cb_getNonCriticalExtensionOIDs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNonCriticalExtensionOIDs);
			return cb_getNonCriticalExtensionOIDs;
		}

		static IntPtr n_GetNonCriticalExtensionOIDs (IntPtr jnienv, IntPtr native__this)
		{
			// Like the critical-extension callback, the managed collection goes back to Java as a
			// java.util.Set.
			return JavaSet.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NonCriticalExtensionOIDs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Counterpart of CriticalExtensionOIDs for the non-critical extensions. It also wraps a
		/// java.util.Set as an ICollection.
		/// </summary>
		public virtual unsafe global::System.Collections.ICollection NonCriticalExtensionOIDs {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getNonCriticalExtensionOIDs' and count(parameter)=0]"
			[Register ("getNonCriticalExtensionOIDs", "()Ljava/util/Set;", "GetGetNonCriticalExtensionOIDsHandler")]
			get {
				return JavaSet.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNonCriticalExtensionOIDs.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNotAfter;
#pragma warning disable 0169
		static Delegate GetGetNotAfterHandler ()
		{
			if (cb_getNotAfter == null)
				cb_getNotAfter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotAfter);
			return cb_getNotAfter;
		}

		static IntPtr n_GetNotAfter (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NotAfter);
		}
#pragma warning restore 0169

		/// <summary>
		/// End of the validity period as a java.util.Date wrapper, not a System.DateTime. NotBefore
		/// below gives the start.
		/// </summary>
		public virtual unsafe global::Java.Util.Date NotAfter {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getNotAfter' and count(parameter)=0]"
			[Register ("getNotAfter", "()Ljava/util/Date;", "GetGetNotAfterHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotAfter.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNotBefore;
#pragma warning disable 0169
		static Delegate GetGetNotBeforeHandler ()
		{
			if (cb_getNotBefore == null)
				cb_getNotBefore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotBefore);
			return cb_getNotBefore;
		}

		static IntPtr n_GetNotBefore (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NotBefore);
		}
#pragma warning restore 0169

		/// <summary>
		/// Start of the validity period, also a java.util.Date wrapper. IsValidOn below asks Java
		/// whether a given date fits the period.
		/// </summary>
		public virtual unsafe global::Java.Util.Date NotBefore {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getNotBefore' and count(parameter)=0]"
			[Register ("getNotBefore", "()Ljava/util/Date;", "GetGetNotBeforeHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotBefore.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SerialNumber);
		}
#pragma warning restore 0169

		/// <summary>
		/// The serial number is kept as a Java BigInteger wrapper, so a value of any size is
		/// returned without narrowing it to a managed integer type.
		/// </summary>
		public virtual unsafe global::Java.Math.BigInteger SerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getSerialNumber' and count(parameter)=0]"
			[Register ("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSerialNumber.()Ljava/math/BigInteger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSignatureAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetSignatureAlgorithmHandler ()
		{
			if (cb_getSignatureAlgorithm == null)
				cb_getSignatureAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatureAlgorithm);
			return cb_getSignatureAlgorithm;
		}

		static IntPtr n_GetSignatureAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SignatureAlgorithm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Algorithm identifier returned by the Java getSignatureAlgorithm, wrapped as
		/// AlgorithmIdentifier.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier SignatureAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getSignatureAlgorithm' and count(parameter)=0]"
			[Register ("getSignatureAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetSignatureAlgorithmHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSignatureAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// A Java int needs no conversion, so the managed value goes back to Java directly.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Version;
		}
#pragma warning restore 0169

		public virtual unsafe int Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				// InvokeVirtualInt32Method returns the Java int as is.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getVersion.()I", this, null);
			}
		}

		static Delegate cb_getAttributes;
#pragma warning disable 0169
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttributes);
			return cb_getAttributes;
		}

		/// <summary>
		/// JNIEnv.NewArray builds a new Java Attribute array from the managed result and returns it
		/// to the Java caller.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAttributes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getAttributes' and count(parameter)=0]"
		[Register ("getAttributes", "()[Lorg/spongycastle/asn1/x509/Attribute;", "GetGetAttributesHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.Attribute[] GetAttributes ()
		{
			// GetArray copies the Java array into a new managed Attribute[], and TransferLocalRef
			// lets it release the Java array reference. Changing the returned managed array
			// therefore does not change any Java array.
			return (global::Org.Spongycastle.Asn1.X509.Attribute[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAttributes.()[Lorg/spongycastle/asn1/x509/Attribute;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.X509.Attribute));
		}

		static Delegate cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_getAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		static IntPtr n_GetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			// The object and the type argument both arrive as references owned by the Java caller,
			// so each is looked up with DoNotTransfer.
			global::Org.Spongycastle.Cert.X509AttributeCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier type = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_type, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetAttributes (type));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getAttributes' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("getAttributes", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)[Lorg/spongycastle/asn1/x509/Attribute;", "GetGetAttributes_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.Attribute[] GetAttributes (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier type)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The object identifier is passed as its existing Java handle, or as a Java null when
			// type is null. Which attributes match is decided by the Java method.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			return (global::Org.Spongycastle.Asn1.X509.Attribute[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAttributes.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)[Lorg/spongycastle/asn1/x509/Attribute;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.X509.Attribute));
		}

		static Delegate cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			// The managed byte[] result is copied into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			// The encoded certificate bytes are copied from the returned Java array into a new
			// managed byte[]. Each call makes a fresh copy.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEncoded.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_getExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_getExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_getExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_getExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		static IntPtr n_GetExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid)
		{
			// The object and the oid argument are both owned by the Java caller, so neither lookup
			// takes over its reference.
			global::Org.Spongycastle.Cert.X509AttributeCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetExtension (oid));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getExtension' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("getExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Lorg/spongycastle/asn1/x509/Extension;", "GetGetExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.Extension GetExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
			// Wraps the extension returned for the given OID. A null reference from Java becomes a
			// null result.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extension> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Lorg/spongycastle/asn1/x509/Extension;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getIssuerUniqueID;
#pragma warning disable 0169
		static Delegate GetGetIssuerUniqueIDHandler ()
		{
			if (cb_getIssuerUniqueID == null)
				cb_getIssuerUniqueID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuerUniqueID);
			return cb_getIssuerUniqueID;
		}

		static IntPtr n_GetIssuerUniqueID (IntPtr jnienv, IntPtr native__this)
		{
			// The managed bool[] is copied into a new Java boolean array.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetIssuerUniqueID ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getIssuerUniqueID' and count(parameter)=0]"
		[Register ("getIssuerUniqueID", "()[Z", "GetGetIssuerUniqueIDHandler")]
		public virtual unsafe bool[] GetIssuerUniqueID ()
		{
			// The Java boolean[] (descriptor [Z) is copied into a new managed bool[].
			return (bool[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIssuerUniqueID.()[Z", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (bool));
		}

		static Delegate cb_getSignature;
#pragma warning disable 0169
		static Delegate GetGetSignatureHandler ()
		{
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignature);
			return cb_getSignature;
		}

		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSignature ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='getSignature' and count(parameter)=0]"
		[Register ("getSignature", "()[B", "GetGetSignatureHandler")]
		public virtual unsafe byte[] GetSignature ()
		{
			// The signature bytes are copied into a new managed array, the same way as in
			// GetEncoded.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSignature.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_;
#pragma warning disable 0169
		static Delegate GetIsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_Handler ()
		{
			if (cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ == null)
				cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_);
			return cb_isSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_;
		}

		static bool n_IsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifierProvider)
		{
			global::Org.Spongycastle.Cert.X509AttributeCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider is looked up as the IContentVerifierProvider interface type, so
			// GetObject returns an object that implements it.
			global::Org.Spongycastle.Operator.IContentVerifierProvider verifierProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (native_verifierProvider, JniHandleOwnership.DoNotTransfer);
			return __this.IsSignatureValid (verifierProvider);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='isSignatureValid' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentVerifierProvider']]"
		[Register ("isSignatureValid", "(Lorg/spongycastle/operator/ContentVerifierProvider;)Z", "GetIsSignatureValid_Lorg_spongycastle_operator_ContentVerifierProvider_Handler")]
		public virtual unsafe bool IsSignatureValid (global::Org.Spongycastle.Operator.IContentVerifierProvider verifierProvider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object means a provider passed from managed code must also
			// derive from Java.Lang.Object. Any other implementation throws InvalidCastException
			// here, while null is passed as a Java null.
			__args [0] = new JniArgumentValue ((verifierProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verifierProvider).Handle);
			// The verification runs in Java, and only its boolean result comes back.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSignatureValid.(Lorg/spongycastle/operator/ContentVerifierProvider;)Z", this, __args);
		}

		static Delegate cb_isValidOn_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetIsValidOn_Ljava_util_Date_Handler ()
		{
			if (cb_isValidOn_Ljava_util_Date_ == null)
				cb_isValidOn_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsValidOn_Ljava_util_Date_);
			return cb_isValidOn_Ljava_util_Date_;
		}

		static bool n_IsValidOn_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			global::Org.Spongycastle.Cert.X509AttributeCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The date argument is owned by the Java caller and is wrapped without taking over its
			// reference.
			global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			return __this.IsValidOn (date);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='isValidOn' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("isValidOn", "(Ljava/util/Date;)Z", "GetIsValidOn_Ljava_util_Date_Handler")]
		public virtual unsafe bool IsValidOn (global::Java.Util.Date date)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// date is a Java.Util.Date wrapper, not a DateTime. A null date is passed to Java as a
			// null reference.
			__args [0] = new JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isValidOn.(Ljava/util/Date;)Z", this, __args);
		}

		static Delegate cb_toASN1Structure;
#pragma warning disable 0169
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			// Gives the Java caller a local reference to the Java AttributeCertificate behind the
			// managed result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToASN1Structure ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509AttributeCertificateHolder']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/x509/AttributeCertificate;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AttributeCertificate ToASN1Structure ()
		{
			// Wraps the Java AttributeCertificate returned by toASN1Structure. This is the same
			// type the second constructor accepts.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AttributeCertificate> (_members.InstanceMethods.InvokeVirtualObjectMethod ("toASN1Structure.()Lorg/spongycastle/asn1/x509/AttributeCertificate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Shared table of Java class, constructor and method lookups for this type, used by every
		/// member above. Its class name matches the one in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509AttributeCertificateHolder", typeof (X509AttributeCertificateHolder));
	}
}
