/*
 * Wraps a Java EAC certificate holder, created either from an encoded byte array or from a
 * CVCertificate structure. It exposes the certificate's public key data, a signature check against
 * a supplied verifier, and the underlying CVCertificate. Each managed member forwards to the Java
 * method it registers, through the shared _members table, and wraps any Java object that comes
 * back. For each virtual member, a lazily cached delegate and a static callback route calls made
 * from Java to a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateHolder']"
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/eac/EACCertificateHolder", DoNotGenerateAcw=true)]
	public class EACCertificateHolder : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for this Java class; the id strings used by the members below
		/// resolve against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/eac/EACCertificateHolder", typeof (EACCertificateHolder));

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
		/// Adopts an existing Java object instead of creating one; transfer decides who owns
		/// javaReference.
		/// </summary>
		protected EACCertificateHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateHolder']/constructor[@name='EACCertificateHolder' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe EACCertificateHolder (byte[] certEncoding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array, and the Java constructor
			// receives that copy rather than the managed array itself.
			IntPtr native_certEncoding = JNIEnv.NewArray (certEncoding);
			// The finally block runs even when creation throws, so the local reference to the Java
			// array is released on every path.
			try {
				const string __id = "([B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_certEncoding);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// For a null certEncoding, this step is skipped. Otherwise any change Java made to
				// its array is copied back into the caller's array before the local reference is
				// deleted.
				if (certEncoding != null) {
					JNIEnv.CopyArray (native_certEncoding, certEncoding);
					JNIEnv.DeleteLocalRef (native_certEncoding);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateHolder']/constructor[@name='EACCertificateHolder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.eac.CVCertificate']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/eac/CVCertificate;)V", "")]
		public unsafe EACCertificateHolder (global::Org.Spongycastle.Asn1.Eac.CVCertificate cvCertificate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/eac/CVCertificate;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null cvCertificate is passed to Java as null.
			__args [0] = new JniArgumentValue ((cvCertificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cvCertificate).Handle);
			// The Java object is created first, then bound to this wrapper, then the creation is
			// finished with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for Java calls of getPublicKeyDataObject, built once on first request.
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
		/// Reads the virtual property, so a managed override answers Java's call, and returns the
		/// value as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetPublicKeyDataObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Eac.EACCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PublicKeyDataObject);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateHolder']/method[@name='getPublicKeyDataObject' and count(parameter)=0]"
		public virtual global::Org.Spongycastle.Asn1.Eac.PublicKeyDataObject PublicKeyDataObject {
			// Binds Java's getPublicKeyDataObject to this getter and names the handler factory
			// above.
			[Register ("getPublicKeyDataObject", "()Lorg/spongycastle/asn1/eac/PublicKeyDataObject;", "GetGetPublicKeyDataObjectHandler")]
			get {
				const string __id = "getPublicKeyDataObject.()Lorg/spongycastle/asn1/eac/PublicKeyDataObject;";
				// There are no arguments, so null stands in for an argument buffer. The returned
				// local reference is handed to the new wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Eac.PublicKeyDataObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_;
#pragma warning disable 0169
		static Delegate GetIsSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_Handler ()
		{
			if (cb_isSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_ == null)
				cb_isSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_);
			return cb_isSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_;
		}

		/// <summary>
		/// The verifier reference is borrowed with DoNotTransfer. The bool result goes back to Java
		/// directly, without any handle conversion.
		/// </summary>
		static bool n_IsSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifier)
		{
			global::Org.Spongycastle.Eac.EACCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier verifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier> (native_verifier, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsSignatureValid (verifier);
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
		/// Calls the virtual ToASN1Structure and returns its result as a new local JNI handle.
		/// </summary>
		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Eac.EACCertificateHolder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Eac.EACCertificateHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateHolder']/method[@name='isSignatureValid' and count(parameter)=1 and parameter[1][@type='org.spongycastle.eac.operator.EACSignatureVerifier']]"
		[Register ("isSignatureValid", "(Lorg/spongycastle/eac/operator/EACSignatureVerifier;)Z", "GetIsSignatureValid_Lorg_spongycastle_eac_operator_EACSignatureVerifier_Handler")]
		public virtual unsafe bool IsSignatureValid (global::Org.Spongycastle.Eac.Operator.IEACSignatureVerifier verifier)
		{
			const string __id = "isSignatureValid.(Lorg/spongycastle/eac/operator/EACSignatureVerifier;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null verifier reaches Java as null.
			__args [0] = new JniArgumentValue (verifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) verifier).Handle);
			// The Java boolean is returned as is; there is no object to wrap.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACCertificateHolder']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/eac/CVCertificate;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Eac.CVCertificate ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/eac/CVCertificate;";
			// Virtual dispatch with no arguments; the wrapper takes ownership of the returned
			// local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Eac.CVCertificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
