/*
 * Wraps a Java DANEEntry object so managed code can build one from a domain name and byte data,
 * read back its certificate holder, domain name, flags and RDATA bytes, and test raw bytes with a
 * static check. Each wrapped member turns its arguments into JNI references and calls the Java
 * method named in its Register attribute through the shared _members table. It then turns the
 * returned local reference into a managed value that takes ownership of it. For each overridable
 * getter, a static n_ method and a lazily cached delegate let Java calls reach a managed override.
 * The four constants copy the Java static fields registered under the same names.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	[Register("org/spongycastle/cert/dane/DANEEntry", DoNotGenerateAcw = true)]
	public class DANEEntry : Java.Lang.Object
	{
		[Register("CERT_USAGE_ACCEPT")]
		public const int CertUsageAccept = (int)3;

		[Register("CERT_USAGE_CA")]
		public const int CertUsageCa = (int)0;

		[Register("CERT_USAGE_PKIX_VALIDATE")]
		public const int CertUsagePkixValidate = (int)1;

		[Register("CERT_USAGE_TRUST_ANCHOR")]
		public const int CertUsageTrustAnchor = (int)2;

		/// <summary>
		/// Lookup table for the Java class's constructor and methods; every instance and static
		/// call below resolves its JNI signature string through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/dane/DANEEntry", typeof(DANEEntry));

		/// <summary>
		/// Delegates for Java-to-managed callbacks, each built on first request by its
		/// Get...Handler method and reused afterwards.
		/// </summary>
		static Delegate cb_getCertificate;
		static Delegate cb_getDomainName;
		static Delegate cb_getFlags;
		static Delegate cb_getRDATA;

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

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer says whether this wrapper takes
		/// over the given reference or only borrows it.
		/// </summary>
		protected DANEEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Ljava/lang/String;[B)V", "")]
		public unsafe DANEEntry(string domainName, byte[] data) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/String;[B)V";

			// A non-zero handle means a Java object is already bound to this wrapper, so a second
			// Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments become JNI local references, which the finally block releases even if
			// construction throws.
			IntPtr nativeDomainName = JNIEnv.NewString(domainName);
			IntPtr nativeData = JNIEnv.NewArray(data);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(nativeDomainName);
				args[1] = new JniArgumentValue(nativeData);
				// The handle is attached between StartCreateInstance and FinishCreateInstance, so
				// the managed peer is registered before creation completes.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeDomainName);
				// CopyArray writes the Java array's contents back into data, so any change the
				// Java constructor made to its copy is visible to the caller; with null data there
				// is nothing to copy or free.
				if (data != null)
				{
					JNIEnv.CopyArray(nativeData, data);
					JNIEnv.DeleteLocalRef(nativeData);
				}
			}
		}

		static Delegate GetGetCertificateHandler()
		{
			if (cb_getCertificate == null)
				cb_getCertificate = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCertificate));
			return cb_getCertificate;
		}

		/// <summary>
		/// Runs when Java calls getCertificate on an object whose managed class overrides
		/// Certificate; it finds the existing peer without taking the reference and returns a new
		/// local reference to the result.
		/// </summary>
		static IntPtr n_GetCertificate(IntPtr jnienv, IntPtr native__this)
		{
			DANEEntry self = Java.Lang.Object.GetObject<DANEEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.Certificate);
		}

		public virtual unsafe X509CertificateHolder Certificate
		{
			[Register("getCertificate", "()Lorg/spongycastle/cert/X509CertificateHolder;", "GetGetCertificateHandler")]
			get
			{
				// A null argument pointer is passed because the Java method takes no arguments;
				// TransferLocalRef lets the returned wrapper free the local reference.
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCertificate.()Lorg/spongycastle/cert/X509CertificateHolder;", this, null);
				return Java.Lang.Object.GetObject<X509CertificateHolder>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDomainNameHandler()
		{
			if (cb_getDomainName == null)
				cb_getDomainName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDomainName));
			return cb_getDomainName;
		}

		static IntPtr n_GetDomainName(IntPtr jnienv, IntPtr native__this)
		{
			DANEEntry self = Java.Lang.Object.GetObject<DANEEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is turned into a new Java string, which becomes the callback's
			// return value for the Java caller.
			return JNIEnv.NewString(self.DomainName);
		}

		public virtual unsafe string DomainName
		{
			[Register("getDomainName", "()Ljava/lang/String;", "GetGetDomainNameHandler")]
			get
			{
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDomainName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFlagsHandler()
		{
			if (cb_getFlags == null)
				cb_getFlags = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFlags));
			return cb_getFlags;
		}

		static IntPtr n_GetFlags(IntPtr jnienv, IntPtr native__this)
		{
			DANEEntry self = Java.Lang.Object.GetObject<DANEEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray(self.GetFlags());
		}

		[Register("getFlags", "()[B", "GetGetFlagsHandler")]
		public virtual unsafe byte[] GetFlags()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getFlags.()[B", this, null);
			// GetArray copies the Java byte[] into a new managed array and frees the local
			// reference, so later changes to the managed array do not reach the Java object.
			return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
		}

		static Delegate GetGetRDATAHandler()
		{
			if (cb_getRDATA == null)
				cb_getRDATA = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRDATA));
			return cb_getRDATA;
		}

		static IntPtr n_GetRDATA(IntPtr jnienv, IntPtr native__this)
		{
			DANEEntry self = Java.Lang.Object.GetObject<DANEEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray(self.GetRDATA());
		}

		[Register("getRDATA", "()[B", "GetGetRDATAHandler")]
		public virtual unsafe byte[] GetRDATA()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRDATA.()[B", this, null);
			return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
		}

		[Register("isValidCertificate", "([B)Z", "")]
		public static unsafe bool IsValidCertificate(byte[] data)
		{
			// This uses the constructor's copy-back pattern: after the boolean result is read, the
			// Java array's contents are copied into data before its local reference is deleted.
			IntPtr nativeData = JNIEnv.NewArray(data);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeData);
				return _members.StaticMethods.InvokeBooleanMethod("isValidCertificate.([B)Z", args);
			}
			finally
			{
				if (data != null)
				{
					JNIEnv.CopyArray(nativeData, data);
					JNIEnv.DeleteLocalRef(nativeData);
				}
			}
		}
	}
}
