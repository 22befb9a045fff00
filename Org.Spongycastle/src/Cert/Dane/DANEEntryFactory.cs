/*
 * Wraps a Java factory that turns an emailAddress string and an X509CertificateHolder, optionally
 * with an integer certUsage, into a DANEEntry. The factory is created around a DigestCalculator
 * handed to the Java constructor. Both CreateEntry overloads follow the same path: they make a
 * Java string, pack the arguments, invoke the Java method by its full signature and wrap the
 * returned object as a DANEEntry. Paired n_ methods and cached delegates let Java calls to either
 * createEntry overload reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	[Register("org/spongycastle/cert/dane/DANEEntryFactory", DoNotGenerateAcw = true)]
	public class DANEEntryFactory : Java.Lang.Object
	{
		/// <summary>
		/// Holds this class's JNI lookups; the two CreateEntry overloads are told apart only by the
		/// signature strings passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/dane/DANEEntryFactory", typeof(DANEEntryFactory));

		/// <summary>
		/// Callback delegates, one per overload; the field names encode the Java parameter types to
		/// keep the two apart.
		/// </summary>
		static Delegate cb_createEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_;
		static Delegate cb_createEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_;

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected DANEEntryFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lorg/spongycastle/operator/DigestCalculator;)V", "")]
		public unsafe DANEEntryFactory(Org.Spongycastle.Operator.IDigestCalculator digestCalculator) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lorg/spongycastle/operator/DigestCalculator;)V";

			// A handle that is already set means a Java object is bound, so construction stops
			// here instead of creating another.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// The calculator is cast to Java.Lang.Object to reach its handle. A null calculator
			// becomes a null JNI reference here and is not rejected, which leaves the Java
			// constructor to handle it.
			args[0] = new JniArgumentValue(digestCalculator == null ? IntPtr.Zero : ((Java.Lang.Object)digestCalculator).Handle);
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			// Binding the handle before FinishCreateInstance registers this peer before creation
			// completes.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}

		static Delegate GetCreateEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_Handler()
		{
			if (cb_createEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_createEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIL_L(n_CreateEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_));
			return cb_createEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_;
		}

		/// <summary>
		/// Java passes the string and the certificate as borrowed references, so both are read with
		/// DoNotTransfer and not freed here; the int arrives unchanged.
		/// </summary>
		static IntPtr n_CreateEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_emailAddress, int certUsage, IntPtr native_certificate)
		{
			DANEEntryFactory self = Java.Lang.Object.GetObject<DANEEntryFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string emailAddress = JNIEnv.GetString(native_emailAddress, JniHandleOwnership.DoNotTransfer);
			X509CertificateHolder certificate = Java.Lang.Object.GetObject<X509CertificateHolder>(native_certificate, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.CreateEntry(emailAddress, certUsage, certificate));
		}

		[Register("createEntry", "(Ljava/lang/String;ILorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/dane/DANEEntry;", "GetCreateEntry_Ljava_lang_String_ILorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe DANEEntry CreateEntry(string emailAddress, int certUsage, X509CertificateHolder certificate)
		{
			// Only the string needs a new local reference. The certificate already has a handle,
			// which is passed through as it is.
			IntPtr nativeEmailAddress = JNIEnv.NewString(emailAddress);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[3];
				args[0] = new JniArgumentValue(nativeEmailAddress);
				args[1] = new JniArgumentValue(certUsage);
				args[2] = new JniArgumentValue(certificate == null ? IntPtr.Zero : certificate.Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("createEntry.(Ljava/lang/String;ILorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/dane/DANEEntry;", this, args);
				// The result is wrapped as a DANEEntry that owns the local reference; a null Java
				// result gives null.
				return Java.Lang.Object.GetObject<DANEEntry>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Releasing the string in finally keeps the JNI local reference table from filling
				// when the Java call throws.
				JNIEnv.DeleteLocalRef(nativeEmailAddress);
			}
		}

		static Delegate GetCreateEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_Handler()
		{
			if (cb_createEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_createEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_CreateEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_));
			return cb_createEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_;
		}

		/// <summary>
		/// Uses the same bridge as the three-argument callback, without the usage value, and
		/// dispatches to the two-argument managed overload.
		/// </summary>
		static IntPtr n_CreateEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_emailAddress, IntPtr native_certificate)
		{
			DANEEntryFactory self = Java.Lang.Object.GetObject<DANEEntryFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string emailAddress = JNIEnv.GetString(native_emailAddress, JniHandleOwnership.DoNotTransfer);
			X509CertificateHolder certificate = Java.Lang.Object.GetObject<X509CertificateHolder>(native_certificate, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.CreateEntry(emailAddress, certificate));
		}

		[Register("createEntry", "(Ljava/lang/String;Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/dane/DANEEntry;", "GetCreateEntry_Ljava_lang_String_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe DANEEntry CreateEntry(string emailAddress, X509CertificateHolder certificate)
		{
			IntPtr nativeEmailAddress = JNIEnv.NewString(emailAddress);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(nativeEmailAddress);
				args[1] = new JniArgumentValue(certificate == null ? IntPtr.Zero : certificate.Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("createEntry.(Ljava/lang/String;Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cert/dane/DANEEntry;", this, args);
				// Ownership of the returned local reference passes to the DANEEntry wrapper, just
				// as in the three-argument overload.
				return Java.Lang.Object.GetObject<DANEEntry>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeEmailAddress);
			}
		}
	}
}
