/*
 * Wraps the Java class org/spongycastle/cms/CMSEnvelopedData over JNI, so managed callers can
 * build it from a byte array, a stream or a ContentInfo and then read its algorithm, originator,
 * recipient and attribute data. Every constructor and accessor goes through the shared static
 * _members table, which finds Java members by name plus JNI signature string. Each Java getter has
 * a lazily cached delegate, a static n_ callback and a virtual managed member. The Register
 * attribute on the managed member names the handler method, so a Java call on a managed subclass
 * comes back into the override. Java results arrive as local references that the wrapper takes
 * over and releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {
	[Register ("org/spongycastle/cms/CMSEnvelopedData", DoNotGenerateAcw=true)]
	public partial class CMSEnvelopedData : Java.Lang.Object, global::Org.Spongycastle.Util.IEncodable {
		/// <summary>
		/// The JNI class reference for org/spongycastle/cms/CMSEnvelopedData, read from _members so
		/// it always matches the class name registered there.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's own member table, so method lookups use
		/// this class's signatures rather than those of a base type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI handle to the base object, paired with ThresholdType below;
		/// both come from the same _members entry.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object; transfer tells
		/// the base whether this wrapper now owns that reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This is a stub constructor and parameter is a dummy to differentiate this constructor from other constructors.")]
		protected CMSEnvelopedData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per class, shared by all instances and built once; the string must match the
		/// Java class name exactly or every lookup below fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSEnvelopedData", typeof (CMSEnvelopedData));

		/// <summary>
		/// Copies the managed bytes into a new Java byte[] and runs the Java constructor that takes
		/// that array.
		/// </summary>
		[Register (".ctor", "([B)V", "")]
		public unsafe CMSEnvelopedData (byte[] envelopedData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor already bound this wrapper to a Java
			// object, so creating a second one here would leak it.
			if (Handle != IntPtr.Zero)
				return;

			// NewArray makes a Java copy of the managed array; the Java side reads that copy, not
			// the managed bytes.
			IntPtr native_envelopedData = JNIEnv.NewArray (envelopedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_envelopedData);
				// StartCreateInstance returns a local reference; SetHandle takes ownership of it
				// and binds this wrapper before FinishCreateInstance completes construction with
				// the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies the Java array back into the managed one, so any change the Java
				// constructor made to the bytes is visible to the caller, then frees the local
				// array reference.
				if (envelopedData != null) {
					JNIEnv.CopyArray (native_envelopedData, envelopedData);
					JNIEnv.DeleteLocalRef (native_envelopedData);
				}
			}
		}

		/// <summary>
		/// Hands the managed stream to the Java constructor that reads the enveloped data from an
		/// InputStream.
		/// </summary>
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe CMSEnvelopedData (global::System.IO.Stream? envelopedData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// InputStreamAdapter exposes the managed stream as a Java InputStream local reference,
			// so the Java side pulls bytes from it while the constructor runs.
			IntPtr native_envelopedData = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (envelopedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_envelopedData);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// The adapter reference is local to this call and is released whether or not
				// construction threw.
				JNIEnv.DeleteLocalRef (native_envelopedData);
			}
		}

		/// <summary>
		/// Builds the Java object from an already parsed ContentInfo structure; no bytes are copied
		/// here.
		/// </summary>
		[Register (".ctor", "(Lorg/spongycastle/asn1/cms/ContentInfo;)V", "")]
		public unsafe CMSEnvelopedData (global::Org.Spongycastle.Asn1.Cms.ContentInfo? contentInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null contentInfo is passed to Java as a null reference; what the Java constructor
			// then does is up to that class.
			__args [0] = new JniArgumentValue ((contentInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentInfo).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate, created on first request by the handler below and reused after
		/// that.
		/// </summary>
		static Delegate? cb_getContentEncryptionAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetContentEncryptionAlgorithmHandler ()
		{
			// Creates the delegate once; later calls return the same instance, so the JNI layer
			// keeps one stable callback.
			if (cb_getContentEncryptionAlgorithm == null)
				cb_getContentEncryptionAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentEncryptionAlgorithm);
			return cb_getContentEncryptionAlgorithm;
		}

		/// <summary>
		/// Entry point when Java calls getContentEncryptionAlgorithm on a managed subclass: finds
		/// the managed peer without taking ownership of native__this, reads the virtual property
		/// and returns it as a new local reference.
		/// </summary>
		static IntPtr n_GetContentEncryptionAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ContentEncryptionAlgorithm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the content encryption algorithm identifier from the Java object; null when Java
		/// returns null.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? ContentEncryptionAlgorithm {
			[Register ("getContentEncryptionAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetContentEncryptionAlgorithmHandler")]
			get {
				const string __id = "getContentEncryptionAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				// Invoked virtually, so a Java subclass override of getContentEncryptionAlgorithm
				// is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release the returned local
				// reference while wrapping or reusing the managed peer.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getEncryptionAlgOID;
#pragma warning disable 0169
		static Delegate GetGetEncryptionAlgOIDHandler ()
		{
			if (cb_getEncryptionAlgOID == null)
				cb_getEncryptionAlgOID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptionAlgOID);
			return cb_getEncryptionAlgOID;
		}

		static IntPtr n_GetEncryptionAlgOID (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed string into a new Java string for the caller; a null property
			// value becomes a null Java reference.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EncryptionAlgOID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java's getEncryptionAlgOID result as a managed string.
		/// </summary>
		public virtual unsafe string? EncryptionAlgOID {
			[Register ("getEncryptionAlgOID", "()Ljava/lang/String;", "GetGetEncryptionAlgOIDHandler")]
			get {
				const string __id = "getEncryptionAlgOID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java characters into a managed string and releases the
				// local reference; a null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getOriginatorInfo;
#pragma warning disable 0169
		static Delegate GetGetOriginatorInfoHandler ()
		{
			if (cb_getOriginatorInfo == null)
				cb_getOriginatorInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginatorInfo);
			return cb_getOriginatorInfo;
		}

		static IntPtr n_GetOriginatorInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Same routing as the other object callbacks: managed peer, virtual property, new
			// local reference back to Java.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OriginatorInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Originator data as wrapped by the Java class; null when Java returns null.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Cms.OriginatorInformation? OriginatorInfo {
			[Register ("getOriginatorInfo", "()Lorg/spongycastle/cms/OriginatorInformation;", "GetGetOriginatorInfoHandler")]
			get {
				const string __id = "getOriginatorInfo.()Lorg/spongycastle/cms/OriginatorInformation;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.OriginatorInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRecipientInfos;
#pragma warning disable 0169
		static Delegate GetGetRecipientInfosHandler ()
		{
			if (cb_getRecipientInfos == null)
				cb_getRecipientInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRecipientInfos);
			return cb_getRecipientInfos;
		}

		static IntPtr n_GetRecipientInfos (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RecipientInfos);
		}
#pragma warning restore 0169

		/// <summary>
		/// The store of recipient entries from the Java object.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Cms.RecipientInformationStore? RecipientInfos {
			[Register ("getRecipientInfos", "()Lorg/spongycastle/cms/RecipientInformationStore;", "GetGetRecipientInfosHandler")]
			get {
				const string __id = "getRecipientInfos.()Lorg/spongycastle/cms/RecipientInformationStore;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientInformationStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getUnprotectedAttributes;
#pragma warning disable 0169
		static Delegate GetGetUnprotectedAttributesHandler ()
		{
			if (cb_getUnprotectedAttributes == null)
				cb_getUnprotectedAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnprotectedAttributes);
			return cb_getUnprotectedAttributes;
		}

		static IntPtr n_GetUnprotectedAttributes (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnprotectedAttributes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unprotected attribute table from the Java object; null when Java returns null.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable? UnprotectedAttributes {
			[Register ("getUnprotectedAttributes", "()Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetUnprotectedAttributesHandler")]
			get {
				const string __id = "getUnprotectedAttributes.()Lorg/spongycastle/asn1/cms/AttributeTable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			// Copies the managed result of GetEncoded into a new Java byte[] for the Java caller.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetEncoded ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the encoded bytes produced by Java's getEncoded as a fresh managed array.
		/// </summary>
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[]? GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte[] into a new managed byte[] and releases the local
			// reference, so changing the result does not touch the Java object.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_getEncryptionAlgParams;
#pragma warning disable 0169
		static Delegate GetGetEncryptionAlgParamsHandler ()
		{
			if (cb_getEncryptionAlgParams == null)
				cb_getEncryptionAlgParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptionAlgParams);
			return cb_getEncryptionAlgParams;
		}

		static IntPtr n_GetEncryptionAlgParams (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetEncryptionAlgParams ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Encryption algorithm parameters as a managed copy of the Java byte[].
		/// </summary>
		[Register ("getEncryptionAlgParams", "()[B", "GetGetEncryptionAlgParamsHandler")]
		public virtual unsafe byte[]? GetEncryptionAlgParams ()
		{
			const string __id = "getEncryptionAlgParams.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_toASN1Structure;
#pragma warning disable 0169
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToASN1Structure ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java object's ContentInfo form, wrapped as a managed peer.
		/// </summary>
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/cms/ContentInfo;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.ContentInfo? ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/cms/ContentInfo;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.ContentInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
