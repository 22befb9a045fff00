/*
 * Wraps a Java CMS originator-information object so managed code can read its certificate store,
 * its CRL store and its ASN.1 structure. Each getter or method finds the Java method by its
 * name-and-signature string in the shared _members table, makes a virtual call on this instance's
 * handle, and wraps the returned local reference as a managed object. Each Java method also has a
 * lazily cached delegate and a static n_ callback, which the runtime uses when Java calls into a
 * managed override. The wrapper keeps no state of its own apart from the Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {
	/// <java-name>
	/// org/spongycastle/cms/OriginatorInformation
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cms/OriginatorInformation", DoNotGenerateAcw=true)]
	public class OriginatorInformation : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, read from _members, so it is usable once the static _members
		/// field has been initialised.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this when it wraps an existing Java object; transfer decides whether
		/// this wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected OriginatorInformation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getCRLs;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request and returns the cached one afterwards;
		/// the runtime finds this method by the name given in the Register attribute.
		/// </summary>
		static Delegate GetGetCRLsHandler ()
		{
			if (cb_getCRLs == null)
				cb_getCRLs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCRLs);
			return cb_getCRLs;
		}

		/// <summary>
		/// Entry point for calls from Java: the peer is looked up with DoNotTransfer because Java
		/// still owns native__this, and the result becomes a new local reference that Java takes
		/// over.
		/// </summary>
		static IntPtr n_GetCRLs (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.OriginatorInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CRLs);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getCRLs
		/// </java-name>
		public virtual unsafe global::Org.Spongycastle.Util.IStore CRLs {
			[global::Android.Runtime.Register ("getCRLs", "()Lorg/spongycastle/util/Store;", "GetGetCRLsHandler")]
			get {
				const string __id = "getCRLs.()Lorg/spongycastle/util/Store;";
				// A virtual call, so an override in a Java subclass is the one that runs; null is
				// passed because the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// call, so no explicit delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getCertificates callback; it follows the same pattern as the CRL
		/// members above.
		/// </summary>
		static Delegate cb_getCertificates;
#pragma warning disable 0169
		static Delegate GetGetCertificatesHandler ()
		{
			if (cb_getCertificates == null)
				cb_getCertificates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCertificates);
			return cb_getCertificates;
		}

		/// <summary>
		/// Unwraps the peer without taking ownership, reads Certificates and hands Java a fresh
		/// local reference.
		/// </summary>
		static IntPtr n_GetCertificates (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.OriginatorInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Certificates);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getCertificates
		/// </java-name>
		public virtual unsafe global::Org.Spongycastle.Util.IStore Certificates {
			[global::Android.Runtime.Register ("getCertificates", "()Lorg/spongycastle/util/Store;", "GetGetCertificatesHandler")]
			get {
				const string __id = "getCertificates.()Lorg/spongycastle/util/Store;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the toASN1Structure callback.
		/// </summary>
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
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.OriginatorInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToASN1Structure ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// toASN1Structure
		/// </java-name>
		[global::Android.Runtime.Register ("toASN1Structure", "()Lorg/spongycastle/asn1/cms/OriginatorInfo;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.OriginatorInfo ToASN1Structure ()
		{
			// Uses the same lookup-and-call pattern as the getters; the signature string must
			// match the Java method exactly or the method-ID lookup fails.
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/cms/OriginatorInfo;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.OriginatorInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Ties the Java class name to this managed type; every method and field access above
		/// resolves and caches its JNI IDs through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/cms/OriginatorInformation", typeof (OriginatorInformation));
	}
}
