/*
 * Wraps a Java content-encryptor builder so managed code can configure it and get an output
 * encryptor, and forwards each call across JNI. The constructor creates the Java object from an
 * encryption OID, optionally with a key size, and attaches its handle to this wrapper.
 * SetSecureRandom and Build then run on that Java object and return wrapped Java results. The
 * static n_ methods carry calls the other way: when Java calls build or setSecureRandom on an
 * instance whose managed type overrides them, the cached delegate from the matching Get...Handler
 * method unwraps the arguments and calls the managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcCMSContentEncryptorBuilder']"
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcCMSContentEncryptorBuilder", DoNotGenerateAcw = true)]
	public partial class BcCMSContentEncryptorBuilder : global::Java.Lang.Object
	{

		/// <summary>
		/// Filled on the first request and reused for every later one, so only one delegate ever
		/// wraps n_Build.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Entry point when Java calls build. It finds the managed peer for the Java this reference
		/// without taking ownership, because Java still holds that reference. It then calls the
		/// possibly overridden Build and returns a new local reference to the result for Java to
		/// consume.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.BC.BcCMSContentEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build ());
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Follows the same pattern as n_Build with one object argument. The incoming random
		/// reference is wrapped without taking ownership, the managed SetSecureRandom runs, and its
		/// result goes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Cms.BC.BcCMSContentEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcCMSContentEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this managed type to its Java class name. The constructors and methods below
		/// resolve their Java members through it by their __id signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcCMSContentEncryptorBuilder", typeof (BcCMSContentEncryptorBuilder));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected BcCMSContentEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcCMSContentEncryptorBuilder']/constructor[@name='BcCMSContentEncryptorBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe BcCMSContentEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier encryptionOID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object and is activating
			// this managed instance; returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null OID reaches Java as a null reference.
			__args [0] = new JniArgumentValue (encryptionOID == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionOID).Handle);
			// StartCreateInstance receives the runtime type, so a managed subclass is matched with
			// its own Java class. Its local reference is handed to SetHandle before
			// FinishCreateInstance, so the Java object is already bound to this wrapper when
			// construction finishes.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcCMSContentEncryptorBuilder']/constructor[@name='BcCMSContentEncryptorBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V", "")]
		public unsafe BcCMSContentEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier encryptionOID, int keySize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (encryptionOID == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionOID).Handle);
			// keySize crosses as a Java int without change; the other steps match the one-argument
			// constructor.
			__args [1] = new JniArgumentValue (keySize);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcCMSContentEncryptorBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lorg/spongycastle/operator/OutputEncryptor;", "GetBuildHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IOutputEncryptor Build ()
		{
			const string __id = "build.()Lorg/spongycastle/operator/OutputEncryptor;";
			// Dispatch depends on the runtime type. For this exact type the Java method is called
			// virtually. For a managed subclass calling base.Build it is called non-virtually, so
			// the call cannot loop back into the managed override.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcCMSContentEncryptorBuilder']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/bc/BcCMSContentEncryptorBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.BC.BcCMSContentEncryptorBuilder SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/bc/BcCMSContentEncryptorBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The SecureRandom is passed by its handle, or as a Java null when random is null.
			__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The builder that Java returns is wrapped and returned; the code does not assume it
			// is this same instance.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcCMSContentEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
