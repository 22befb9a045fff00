/*
 * Wraps the Java class org/spongycastle/cms/CMSEnvelopedDataParser over JNI as a subclass of
 * CMSContentInfoParser, built from a byte array or a stream. It offers the same read accessors as
 * CMSEnvelopedData except GetEncoded and ToASN1Structure, and it has no ContentInfo constructor.
 * All calls go through this class's static _members table; each getter has a cached delegate and
 * an n_ callback that Java uses to reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {
	[Register ("org/spongycastle/cms/CMSEnvelopedDataParser", DoNotGenerateAcw=true)]
	public partial class CMSEnvelopedDataParser : global::Org.Spongycastle.Cms.CMSContentInfoParser {
		/// <summary>
		/// JNI class reference for org/spongycastle/cms/CMSEnvelopedDataParser, hiding the base
		/// class's class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Replaces the base parser's member table, so lookups resolve against this class's
		/// signatures.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same handle as class_ref, reported to the base object together with ThresholdType.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java parser reference; transfer decides whether this wrapper owns it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This is a stub constructor and parameter is a dummy to differentiate this constructor from other constructors.")]
		protected CMSEnvelopedDataParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared, built once; the class name string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSEnvelopedDataParser", typeof (CMSEnvelopedDataParser));

		/// <summary>
		/// Copies the managed bytes to a Java byte[] and runs the parser's array constructor.
		/// </summary>
		[Register (".ctor", "([B)V", "")]
		public unsafe CMSEnvelopedDataParser (byte[] envelopedData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already produced a Java object, which would
			// otherwise leak.
			if (Handle != IntPtr.Zero)
				return;

			// Java works on this copy, not on the managed array.
			IntPtr native_envelopedData = JNIEnv.NewArray (envelopedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_envelopedData);
				// SetHandle owns the new local reference before FinishCreateInstance completes
				// construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies any Java-side changes back into the caller's array, then frees the
				// temporary Java array.
				if (envelopedData != null) {
					JNIEnv.CopyArray (native_envelopedData, envelopedData);
					JNIEnv.DeleteLocalRef (native_envelopedData);
				}
			}
		}

		/// <summary>
		/// Parses from a managed stream that Java reads through an InputStream adapter.
		/// </summary>
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe CMSEnvelopedDataParser (global::System.IO.Stream? envelopedData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The adapter forwards Java reads to the managed stream during construction.
			IntPtr native_envelopedData = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (envelopedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_envelopedData);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Released in finally, so a throwing Java constructor does not leave the local
				// reference behind.
				JNIEnv.DeleteLocalRef (native_envelopedData);
			}
		}

		/// <summary>
		/// Created on first request and reused after that.
		/// </summary>
		static Delegate? cb_getContentEncryptionAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetContentEncryptionAlgorithmHandler ()
		{
			if (cb_getContentEncryptionAlgorithm == null)
				cb_getContentEncryptionAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentEncryptionAlgorithm);
			return cb_getContentEncryptionAlgorithm;
		}

		/// <summary>
		/// Java-to-managed path for getContentEncryptionAlgorithm: finds the peer, reads the
		/// virtual property and returns a new local reference.
		/// </summary>
		static IntPtr n_GetContentEncryptionAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ContentEncryptionAlgorithm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getter virtually; a null result stays null.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? ContentEncryptionAlgorithm {
			[Register ("getContentEncryptionAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetContentEncryptionAlgorithmHandler")]
			get {
				const string __id = "getContentEncryptionAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and releases it.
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
			// Converts the managed OID string into a new Java string; null stays null.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EncryptionAlgOID);
		}
#pragma warning restore 0169

		public virtual unsafe string? EncryptionAlgOID {
			[Register ("getEncryptionAlgOID", "()Ljava/lang/String;", "GetGetEncryptionAlgOIDHandler")]
			get {
				const string __id = "getEncryptionAlgOID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into managed memory and frees the local reference.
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
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OriginatorInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Originator data from the parser; null when Java returns null.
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
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RecipientInfos);
		}
#pragma warning restore 0169

		/// <summary>
		/// Recipient store exposed by the Java parser.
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
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnprotectedAttributes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unprotected attribute table exposed by the Java parser.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable? UnprotectedAttributes {
			[Register ("getUnprotectedAttributes", "()Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetUnprotectedAttributesHandler")]
			get {
				const string __id = "getUnprotectedAttributes.()Lorg/spongycastle/asn1/cms/AttributeTable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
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
			// Returns the managed parameter bytes to Java as a new byte[].
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSEnvelopedDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetEncryptionAlgParams ());
		}
#pragma warning restore 0169

		[Register ("getEncryptionAlgParams", "()[B", "GetGetEncryptionAlgParamsHandler")]
		public virtual unsafe byte[]? GetEncryptionAlgParams ()
		{
			const string __id = "getEncryptionAlgParams.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// A fresh managed copy of the Java bytes; null when Java returns null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
