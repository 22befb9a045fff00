/*
 * Wraps the Java class org.spongycastle.cms.jcajce.JcaSignerId, a SignerId subtype, and adds only
 * constructors to the SignerId base wrapper. The three constructors build the Java object from a
 * certificate, from an issuer principal and serial number, or from those two plus a subject key
 * identifier. Each one packs its arguments as JNI values, creates the Java instance through the
 * shared _members table, and takes ownership of the new reference. The byte-array constructor also
 * copies the array across the JNI boundary in both directions and frees its Java copy.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerId']"
	[Register ("org/spongycastle/cms/jcajce/JcaSignerId", DoNotGenerateAcw=true)]
	public class JcaSignerId : global::Org.Spongycastle.Cms.SignerId {
		internal new static IntPtr class_ref {
			get {
				return Org.Spongycastle.Cms.Jcajce.JcaSignerId._members.JniPeerType.PeerReference.Handle;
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
		/// Used when an existing Java reference must be wrapped, for example when a Java call
		/// returns a JcaSignerId.
		/// </summary>
		protected JcaSignerId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Member lookup table keyed by the Java class name. As a static initializer, it is ready
		/// before any constructor below runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcaSignerId", typeof (JcaSignerId));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerId']/constructor[@name='JcaSignerId' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
		public unsafe JcaSignerId (global::Java.Security.Cert.X509Certificate certificate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature: one X509Certificate argument and a void return.
			const string __id = "(Ljava/security/cert/X509Certificate;)V";

			// If a Java object already backs this instance, the constructor returns without
			// creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null certificate is sent as a zero handle, which is Java null.
				__args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				// The runtime type is passed so that a managed subclass gets its own Java class.
				// SetHandle takes over the new local reference before FinishCreateInstance runs
				// the Java constructor with the same arguments.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerId']/constructor[@name='JcaSignerId' and count(parameter)=2 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger']]"
		[Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)V", "")]
		public unsafe JcaSignerId (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serialNumber) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Argument order must follow this signature: X500Principal first, BigInteger second,
			// void return.
			const string __id = "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null issuer or serial number values become zero handles, that is Java nulls.
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerId']/constructor[@name='JcaSignerId' and count(parameter)=3 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='byte[]']]"
		[Register (".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;[B)V", "")]
		public unsafe JcaSignerId (global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serialNumber, byte[] subjectKeyId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The trailing [B in the signature is a Java byte array, so the managed array has to
			// be copied into one before the call.
			const string __id = "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;[B)V";

			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java byte array holding a copy of subjectKeyId. The Java constructor sees
			// that copy, not the managed array.
			IntPtr native_subjectKeyId = JNIEnv.NewArray (subjectKeyId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				// The Java array handle is passed as the third argument, after issuer and serial
				// number.
				__args [2] = new JniArgumentValue (native_subjectKeyId);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// This runs even if construction throws. Bytes Java wrote into its copy are copied
				// back into subjectKeyId, and the local reference to the Java array is released.
				// Both steps are skipped when subjectKeyId is null, because no Java array was
				// made.
				if (subjectKeyId != null) {
					JNIEnv.CopyArray (native_subjectKeyId, subjectKeyId);
					JNIEnv.DeleteLocalRef (native_subjectKeyId);
				}
			}
		}

	}
}
