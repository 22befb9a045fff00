/*
 * Wraps a Java EAC certificate request holder, created either from an encoded byte array or from a
 * CVCertificateRequest structure. It exposes the request's public key data, a check of its inner
 * signature against a supplied verifier, and the underlying CVCertificateRequest. Managed members
 * forward through the shared _members table to the Java methods named in their Register attributes
 * and wrap returned objects. For each virtual member, a lazily cached delegate and a static
 * callback let calls from Java reach a managed override. Java object references move between the
 * two sides with explicit ownership flags.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateRequestHolder']"
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/eac/EACCertificateRequestHolder", DoNotGenerateAcw=true)]
	public class EACCertificateRequestHolder : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for this Java class; every id string below is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/eac/EACCertificateRequestHolder", typeof (EACCertificateRequestHolder));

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
		/// Wraps a Java object that already exists; transfer states whether this wrapper now owns
		/// javaReference.
		/// </summary>
		protected EACCertificateRequestHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateRequestHolder']/constructor[@name='EACCertificateRequestHolder' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe EACCertificateRequestHolder (byte[] certEncoding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached peer means the Java object exists already, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor is given a new Java copy of the managed bytes, not the managed
			// array.
			IntPtr native_certEncoding = JNIEnv.NewArray (certEncoding);
			// Keeps the cleanup in finally, so the array's local reference is freed even if
			// construction throws.
			try {
				const string __id = "([B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_certEncoding);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Nothing is copied or deleted when certEncoding is null. Otherwise the Java
				// array's contents are written back into the caller's array, and then its local
				// reference is released.
				if (certEncoding != null) {
					JNIEnv.CopyArray (native_certEncoding, certEncoding);
					JNIEnv.DeleteLocalRef (native_certEncoding);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateRequestHolder']/constructor[@name='EACCertificateRequestHolder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.eac.CVCertificateRequest']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/eac/CVCertificateRequest;)V", "")]
		public unsafe EACCertificateRequestHolder (global::Org.Spongycastle.Asn1.Eac.CVCertificateRequest request) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/eac/CVCertificateRequest;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null request becomes IntPtr.Zero and arrives in Java as null.
			__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// Allocation, binding of the handle to this wrapper, and completion happen in that
			// order with the same id and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for calls of getPublicKeyDataObject made from Java; it is created once and
		/// reused.
		/// </summary>
		static Delegate cb_getPublicKeyDataObject;
#pragma warning disable 0169
		static Delegate GetGetPublicKeyDataObjectHandler ()
		{
			if (cb_getPublicKeyDataObject == null)
				cb_getPublicKeyDataObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKeyDataObject);
			return cb_getPublicKeyDataObject;
		}

		/// <summary>
		/// The Java this reference is borrowed, not owned. Reading the virtual property lets an
		/// override supply the value, which goes back as a new local handle.
		/// </summary>
		static IntPtr n_GetPublicKeyDataObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Eac.EACCertificateRequestHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateRequestHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PublicKeyDataObject);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateRequestHolder']/method[@name='getPublicKeyDataObject' and count(parameter)=0]"
		public virtual global::Org.Spongycastle.Asn1.Eac.PublicKeyDataObject PublicKeyDataObject {
			// Ties Java's getPublicKeyDataObject to this getter and to the handler factory above.
			[Register ("getPublicKeyDataObject", "()Lorg/spongycastle/asn1/eac/PublicKeyDataObject;", "GetGetPublicKeyDataObjectHandler")]
			get {
				const string __id = "getPublicKeyDataObject.()Lorg/spongycastle/asn1/eac/PublicKeyDataObject;";
				// The call takes no arguments, so null is passed for the argument buffer.
				// TransferLocalRef hands the returned reference to the wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Eac.PublicKeyDataObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java calls of isInnerSignatureValid; it is built lazily on first request.
		/// </summary>
		static Delegate cb_isInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_;
#pragma warning disable 0169
		static Delegate GetIsInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_Handler ()
		{
			if (cb_isInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_ == null)
				cb_isInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_);
			return cb_isInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_;
		}

		/// <summary>
		/// Both incoming references are borrowed with DoNotTransfer. The virtual
		/// IsInnerSignatureValid is called, so an override decides, and its bool goes straight back
		/// to Java.
		/// </summary>
		static bool n_IsInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifier)
		{
			global::Org.Spongycastle.Eac.EACCertificateRequestHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateRequestHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier verifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (native_verifier, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsInnerSignatureValid (verifier);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_toASN1Structure;
#pragma warning disable 0169
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		/// <summary>
		/// Calls the virtual ToASN1Structure and converts the result into a new local JNI handle
		/// for Java.
		/// </summary>
		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Eac.EACCertificateRequestHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateRequestHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateRequestHolder']/method[@name='isInnerSignatureValid' and count(parameter)=1 and parameter[1][@type='org.spongycastle.eac.operator.EACSignatureVerifier']]"
		[Register ("isInnerSignatureValid", "(Lorg/spongycastle/eac/operator/EACSignatureVerifier;)Z", "GetIsInnerSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_Handler")]
		public virtual unsafe bool IsInnerSignatureValid (global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier verifier)
		{
			const string __id = "isInnerSignatureValid.(Lorg/spongycastle/eac/operator/EACSignatureVerifier;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null verifier reaches the Java method as null.
			__args [0] = new JniArgumentValue (verifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) verifier).Handle);
			// The Java boolean result is returned unchanged; no wrapping or reference handling is
			// needed.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateRequestHolder']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/eac/CVCertificateRequest;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Eac.CVCertificateRequest ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/eac/CVCertificateRequest;";
			// Calls the Java method virtually with no arguments. The new wrapper owns the returned
			// local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Eac.CVCertificateRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
