/*
 * Wraps a Java builder that collects the issuer, subject, serial number and public key for a
 * revocation and produces a RevocationDetails from them. Each setter passes its argument's Java
 * handle to the Java method of the same name. It then returns whatever builder object Java hands
 * back, so calls can be chained before Build. Build wraps the Java result in the RevocationDetails
 * type. Every method has a static n_ callback reached through a delegate created on first use,
 * which lets Java calls reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Cmp {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/cmp/RevocationDetailsBuilder", DoNotGenerateAcw=true)]
	public class RevocationDetailsBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Shared JNI lookup table for the Java builder class. class_ref, ThresholdClass, the
		/// constructor and every setter resolve the class and its methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/cmp/RevocationDetailsBuilder", typeof (RevocationDetailsBuilder));

		internal static new IntPtr class_ref {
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
		/// Used when a Java builder already exists. The transfer value decides whether the new
		/// wrapper owns the reference or the caller keeps it.
		/// </summary>
		protected RevocationDetailsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']/constructor[@name='RevocationDetailsBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RevocationDetailsBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already attached, such as when Java
			// created this object through a managed subclass.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Passes no arguments because the Java constructor signature "()V" takes none.
				// StartCreateInstance returns a local reference to the new Java builder.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// The handle must be in place before FinishCreateInstance, because that call
				// operates on this wrapper's Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed build callback. It is created on the first
		/// handler request and then reused.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Build, so a managed override answers the Java call, then returns
			// the result to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lorg/spongycastle/cert/cmp/RevocationDetails;", "GetBuildHandler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Cmp.RevocationDetails Build ()
		{
			const string __id = "build.()Lorg/spongycastle/cert/cmp/RevocationDetails;";
			try {
				// Calls the Java build on the object behind Handle, so any Java exception thrown
				// there surfaces from this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the returned local reference and wraps it as
				// RevocationDetails. A null result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for setIssuer. Its name encodes the JNI parameter type of
		/// the Java method it serves.
		/// </summary>
		static Delegate cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_;
#pragma warning disable 0169
		static Delegate GetSetIssuer_Lorg_spongycastle_asn1_x500_X500Name_Handler ()
		{
			if (cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_ == null)
				cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetIssuer_Lorg_spongycastle_asn1_x500_X500Name_);
			return cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_;
		}

		static IntPtr n_SetIssuer_Lorg_spongycastle_asn1_x500_X500Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_issuer)
		{
			// Wraps the builder without owning the reference, since the Java caller keeps it.
			global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle also belongs to the Java caller, so it is wrapped with
			// DoNotTransfer as well.
			global::Org.Spongycastle.Asn1.X500.X500Name issuer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (native_issuer, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual SetIssuer and returns the builder it yields to Java as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetIssuer (issuer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']/method[@name='setIssuer' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name']]"
		[Register ("setIssuer", "(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;", "GetSetIssuer_Lorg_spongycastle_asn1_x500_X500Name_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder SetIssuer (global::Org.Spongycastle.Asn1.X500.X500Name issuer)
		{
			const string __id = "setIssuer.(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null issuer is sent as a null Java reference; nothing on the managed side
				// checks for it.
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				// The id carries the full JNI signature, including the builder return type, so the
				// lookup selects exactly this Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the builder that Java returns, and any chained call continues on that
				// returned object.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for setPublicKey, created on the first handler request.
		/// </summary>
		static Delegate cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
#pragma warning disable 0169
		static Delegate GetSetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
		{
			if (cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
				cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
			return cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
		}

		static IntPtr n_SetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java key argument without owning it, as the setIssuer callback does.
			global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKey = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual SetPublicKey and returns its builder result to Java as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetPublicKey (publicKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']/method[@name='setPublicKey' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[Register ("setPublicKey", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;", "GetSetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder SetPublicKey (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKey)
		{
			const string __id = "setPublicKey.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null publicKey is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and wraps it as the builder for
				// further chained calls.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for setSerialNumber; its name encodes the
		/// java.math.BigInteger parameter type.
		/// </summary>
		static Delegate cb_setSerialNumber_Ljava_math_BigInteger_;
#pragma warning disable 0169
		static Delegate GetSetSerialNumber_Ljava_math_BigInteger_Handler ()
		{
			if (cb_setSerialNumber_Ljava_math_BigInteger_ == null)
				cb_setSerialNumber_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSerialNumber_Ljava_math_BigInteger_);
			return cb_setSerialNumber_Ljava_math_BigInteger_;
		}

		static IntPtr n_SetSerialNumber_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serialNumber)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The serial number handle belongs to the Java caller, so the wrapper does not take it
			// over.
			global::Java.Math.BigInteger serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual SetSerialNumber so a managed override is used, then returns
			// the builder to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetSerialNumber (serialNumber));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']/method[@name='setSerialNumber' and count(parameter)=1 and parameter[1][@type='java.math.BigInteger']]"
		[Register ("setSerialNumber", "(Ljava/math/BigInteger;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;", "GetSetSerialNumber_Ljava_math_BigInteger_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder SetSerialNumber (global::Java.Math.BigInteger serialNumber)
		{
			const string __id = "setSerialNumber.(Ljava/math/BigInteger;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null serialNumber becomes a null Java reference; any range or sign rule for
				// the value is left to the Java method.
				__args [0] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for setSubject, built lazily like the other handlers.
		/// </summary>
		static Delegate cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_;
#pragma warning disable 0169
		static Delegate GetSetSubject_Lorg_spongycastle_asn1_x500_X500Name_Handler ()
		{
			if (cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_ == null)
				cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSubject_Lorg_spongycastle_asn1_x500_X500Name_);
			return cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_;
		}

		static IntPtr n_SetSubject_Lorg_spongycastle_asn1_x500_X500Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subject)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the subject argument without owning it, because the reference stays with the
			// Java caller.
			global::Org.Spongycastle.Asn1.X500.X500Name subject = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (native_subject, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSubject (subject));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetailsBuilder']/method[@name='setSubject' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name']]"
		[Register ("setSubject", "(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;", "GetSetSubject_Lorg_spongycastle_asn1_x500_X500Name_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder SetSubject (global::Org.Spongycastle.Asn1.X500.X500Name subject)
		{
			const string __id = "setSubject.(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/cmp/RevocationDetailsBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null subject is sent to Java as a null reference, the same as the issuer.
				__args [0] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder, taking over its local reference, so chaining can
				// continue.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetailsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
