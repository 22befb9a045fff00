/*
 * Wraps a Java EAC certificate builder so managed code can assemble one from six ASN.1 parts and
 * turn it into a certificate holder using a signer. The constructor converts each argument to its
 * JNI handle, creates the Java object and attaches it to this wrapper. Build then passes the
 * signer to the Java build method and wraps the object it returns. A lazily cached delegate and a
 * static callback let calls made from Java reach a Build override in a managed subclass. Every
 * call is resolved through the shared _members table by a name-and-signature string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateBuilder']"
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/eac/EACCertificateBuilder", DoNotGenerateAcw=true)]
	public class EACCertificateBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Per-class table of JNI lookups. Every constructor and method below finds its Java member
		/// here by the id string it passes, so the class name must match the one in the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/eac/EACCertificateBuilder", typeof (EACCertificateBuilder));

		/// <summary>
		/// Handle of the Java class object, read from _members.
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
		/// Used when a Java object already exists: the wrapper adopts javaReference, and transfer
		/// says whether it takes over that JNI reference.
		/// </summary>
		protected EACCertificateBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateBuilder']/constructor[@name='EACCertificateBuilder' and count(parameter)=6 and parameter[1][@type='org.spongycastle.asn1.eac.CertificationAuthorityReference'] and parameter[2][@type='org.spongycastle.asn1.eac.PublicKeyDataObject'] and parameter[3][@type='org.spongycastle.asn1.eac.CertificateHolderReference'] and parameter[4][@type='org.spongycastle.asn1.eac.CertificateHolderAuthorization'] and parameter[5][@type='org.spongycastle.asn1.eac.PackedDate'] and parameter[6][@type='org.spongycastle.asn1.eac.PackedDate']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/eac/CertificationAuthorityReference;Lorg/spongycastle/asn1/eac/PublicKeyDataObject;Lorg/spongycastle/asn1/eac/CertificateHolderReference;Lorg/spongycastle/asn1/eac/CertificateHolderAuthorization;Lorg/spongycastle/asn1/eac/PackedDate;Lorg/spongycastle/asn1/eac/PackedDate;)V", "")]
		public unsafe EACCertificateBuilder (global::Org.Spongycastle.Asn1.Eac.CertificationAuthorityReference certificationAuthorityReference, global::Org.Spongycastle.Asn1.Eac.PublicKeyDataObject publicKey, global::Org.Spongycastle.Asn1.Eac.CertificateHolderReference certificateHolderReference, global::Org.Spongycastle.Asn1.Eac.CertificateHolderAuthorization certificateHolderAuthorization, global::Org.Spongycastle.Asn1.Eac.PackedDate certificateEffectiveDate, global::Org.Spongycastle.Asn1.Eac.PackedDate certificateExpirationDate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so the constructor stops
			// and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/eac/CertificationAuthorityReference;Lorg/spongycastle/asn1/eac/PublicKeyDataObject;Lorg/spongycastle/asn1/eac/CertificateHolderReference;Lorg/spongycastle/asn1/eac/CertificateHolderAuthorization;Lorg/spongycastle/asn1/eac/PackedDate;Lorg/spongycastle/asn1/eac/PackedDate;)V";
			// One slot for each parameter, in the order of the signature in __id. A null argument
			// becomes IntPtr.Zero and reaches Java as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((certificationAuthorityReference == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificationAuthorityReference).Handle);
			__args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			__args [2] = new JniArgumentValue ((certificateHolderReference == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificateHolderReference).Handle);
			__args [3] = new JniArgumentValue ((certificateHolderAuthorization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificateHolderAuthorization).Handle);
			__args [4] = new JniArgumentValue ((certificateEffectiveDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificateEffectiveDate).Handle);
			__args [5] = new JniArgumentValue ((certificateExpirationDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificateExpirationDate).Handle);
			// StartCreateInstance yields the new Java object's reference. SetHandle binds it to
			// this wrapper and takes over the local reference. FinishCreateInstance then completes
			// creation with the same id and arguments, so the handle is in place before it runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for calls of build coming from Java; it is created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_eac_operator_EACSigner_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Build, this hands the runtime the callback through
		/// which Java's build reaches managed code.
		/// </summary>
		static Delegate GetBuild_Lorg_spongycastle_eac_operator_EACSigner_Handler ()
		{
			if (cb_build_Lorg_spongycastle_eac_operator_EACSigner_ == null)
				cb_build_Lorg_spongycastle_eac_operator_EACSigner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_eac_operator_EACSigner_);
			return cb_build_Lorg_spongycastle_eac_operator_EACSigner_;
		}

		/// <summary>
		/// Both incoming references are wrapped with DoNotTransfer, so this code never releases
		/// them. It calls the virtual Build, so an override runs, and returns the result as a new
		/// local JNI handle.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_eac_operator_EACSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
		{
			global::Org.Spongycastle.Eac.EACCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Eac.Operator.IEACSigner signer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSigner> (native_signer, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (signer));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.eac.operator.EACSigner']]"
		[Register ("build", "(Lorg/spongycastle/eac/operator/EACSigner;)Lorg/spongycastle/eac/EACCertificateHolder;", "GetBuild_Lorg_spongycastle_eac_operator_EACSigner_Handler")]
		public virtual unsafe global::Org.Spongycastle.Eac.EACCertificateHolder Build (global::Org.Spongycastle.Eac.Operator.IEACSigner signer)
		{
			// Java method name plus JNI signature; this string selects the method within _members.
			const string __id = "build.(Lorg/spongycastle/eac/operator/EACSigner;)Lorg/spongycastle/eac/EACCertificateHolder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (signer == null ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
			// Virtual dispatch, so a Java subclass's build runs if this object is one. The
			// returned local reference is taken over by the new wrapper through TransferLocalRef
			// and is not deleted here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
