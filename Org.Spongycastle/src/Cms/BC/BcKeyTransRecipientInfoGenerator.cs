/*
 * Lets managed code create a Java key-transport recipient info generator, keyed either by a
 * subject key identifier or by a recipient certificate, together with an asymmetric key wrapper.
 * Both constructors pack their arguments as JNI values and have Java allocate the object. They
 * then adopt the returned local reference as this instance's handle and finish Java construction.
 * Because the class is abstract, the internal invoker provides a concrete type for wrapping
 * existing Java objects of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {

	/// <java-name>
	/// org/spongycastle/cms/bc/BcKeyTransRecipientInfoGenerator
	/// </java-name>
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcKeyTransRecipientInfoGenerator", DoNotGenerateAcw = true)]
	public abstract class BcKeyTransRecipientInfoGenerator : global::Org.Spongycastle.Cms.KeyTransRecipientInfoGenerator {
		/// <summary>
		/// One per type; it resolves the Java class by name and backs the handle and type
		/// properties below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKeyTransRecipientInfoGenerator", typeof (BcKeyTransRecipientInfoGenerator));

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the type passed to _members above, not the runtime type of a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this instance takes over the
		/// reference.
		/// </summary>
		protected BcKeyTransRecipientInfoGenerator (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKeyTransRecipientInfoGenerator']/constructor[@name='BcKeyTransRecipientInfoGenerator' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='org.spongycastle.operator.bc.BcAsymmetricKeyWrapper']]"
		[global::Android.Runtime.Register (".ctor", "([BLorg/spongycastle/operator/bc/BcAsymmetricKeyWrapper;)V", "")]
		public unsafe BcKeyTransRecipientInfoGenerator (byte[] subjectKeyIdentifier, global::Org.Spongycastle.Operator.BC.BcAsymmetricKeyWrapper wrapper) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is bound to this instance, so none is
			// created here.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Java copy of the identifier bytes; the finally block copies it back and frees it
			// only when subjectKeyIdentifier is non-null.
			global::System.IntPtr local_subjectKeyIdentifier = global::Android.Runtime.JNIEnv.NewArray (subjectKeyIdentifier);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (local_subjectKeyIdentifier);
				__args [1] = new global::Java.Interop.JniArgumentValue ((wrapper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) wrapper).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLorg/spongycastle/operator/bc/BcAsymmetricKeyWrapper;)V", ((object) this).GetType (), __args);
				// Taking the local reference here, before the Java constructor finishes, binds the
				// object to this instance first.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLorg/spongycastle/operator/bc/BcAsymmetricKeyWrapper;)V", this, __args);
			} finally {
				if (subjectKeyIdentifier != null) {
					// Makes any change the Java constructor made to the bytes visible in the
					// caller's array; this runs even if construction throws.
					global::Android.Runtime.JNIEnv.CopyArray (local_subjectKeyIdentifier, subjectKeyIdentifier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_subjectKeyIdentifier);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKeyTransRecipientInfoGenerator']/constructor[@name='BcKeyTransRecipientInfoGenerator' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder'] and parameter[2][@type='org.spongycastle.operator.bc.BcAsymmetricKeyWrapper']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/cert/X509CertificateHolder;Lorg/spongycastle/operator/bc/BcAsymmetricKeyWrapper;)V", "")]
		public unsafe BcKeyTransRecipientInfoGenerator (global::Org.Spongycastle.Cert.X509CertificateHolder recipientCert, global::Org.Spongycastle.Operator.BC.BcAsymmetricKeyWrapper wrapper) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Null arguments reach Java as zero handles, that is, Java null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((recipientCert == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) recipientCert).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((wrapper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) wrapper).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/X509CertificateHolder;Lorg/spongycastle/operator/bc/BcAsymmetricKeyWrapper;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/X509CertificateHolder;Lorg/spongycastle/operator/bc/BcAsymmetricKeyWrapper;)V", this, __args);
		}

	}

	/// <summary>
	/// Registered to the same Java class so a Java object of this abstract type can be wrapped as a
	/// managed instance; it adds no members beyond its own lookup table.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cms/bc/BcKeyTransRecipientInfoGenerator", DoNotGenerateAcw = true)]
	internal class BcKeyTransRecipientInfoGeneratorInvoker : BcKeyTransRecipientInfoGenerator {

			/// <summary>
			/// Keyed by the invoker type while naming the same Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKeyTransRecipientInfoGenerator", typeof (BcKeyTransRecipientInfoGeneratorInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		public BcKeyTransRecipientInfoGeneratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	}
}
