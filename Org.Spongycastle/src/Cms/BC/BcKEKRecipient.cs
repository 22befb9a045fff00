/*
 * Binds an abstract Java recipient class whose one abstract operation takes two algorithm
 * identifiers and a byte array and returns a recipient operator. Managed subclasses implement
 * GetRecipientOperator. When Java calls that method, the n_ callback finds the managed peer,
 * copies the Java array into a managed array, calls the override and writes the array back. Java
 * instances with no managed subclass are wrapped by BcKEKRecipientInvoker, whose override sends
 * the call back to Java and copies the array in and back around it. The constructor creates the
 * Java object around a symmetric key unwrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKEKRecipient']"
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcKEKRecipient", DoNotGenerateAcw = true)]
	public abstract partial class BcKEKRecipient : global::Java.Lang.Object, global::Org.Spongycastle.Cms.IKEKRecipient
	{
		/// <summary>
		/// Filled lazily by the handler below, then reused.
		/// </summary>
		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the abstract method, so the runtime reaches it when a
		/// managed subclass's override is connected to Java.
		/// </summary>
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// p0 to p2 follow the Java signature order: two AlgorithmIdentifier references, then the
		/// byte array. The references stay owned by Java for the length of the call.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Spongycastle.Cms.BC.BcKEKRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcKEKRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (p0, p1, p2));
			// Writing p2 back lets Java see any change the managed implementation made to the
			// bytes; this is skipped when Java passed null.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves members on the Java class of this abstract type; the invoker keeps its own
		/// instance keyed to the same Java name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKEKRecipient", typeof (BcKEKRecipient));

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

		/// <summary>
		/// Used by subclasses and by the invoker to wrap an existing Java reference.
		/// </summary>
		protected BcKEKRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKEKRecipient']/constructor[@name='BcKEKRecipient' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.bc.BcSymmetricKeyUnwrapper']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/bc/BcSymmetricKeyUnwrapper;)V", "")]
		public unsafe BcKEKRecipient (global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper unwrapper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object is already attached, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/bc/BcSymmetricKeyUnwrapper;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (unwrapper == null ? IntPtr.Zero : ((global::Java.Lang.Object) unwrapper).Handle);
			// The class is abstract, so only a concrete subclass reaches this point, and
			// StartCreateInstance receives that subclass's runtime type.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKEKRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public abstract global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2);

	}
		/// <summary>
		/// Concrete type used to wrap a Java instance of the abstract class when no managed
		/// subclass represents it; its only member override forwards the call to Java.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("org/spongycastle/cms/bc/BcKEKRecipient", DoNotGenerateAcw = true)]
		internal class BcKEKRecipientInvoker : BcKEKRecipient {

			/// <summary>
			/// A separate members instance, tied to the invoker type but pointing at the same Java
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKEKRecipient", typeof (BcKEKRecipientInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Built only around an existing Java reference; this type offers no way to create a
			/// new Java object.
			/// </summary>
			public BcKEKRecipientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
			public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2)
			{
				// Uses the same copy-in and copy-back scheme as the enveloped recipient's
				// override.
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				try {
					const string __id = "getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
					// Invoked as an abstract method, so normal Java dispatch picks the
					// implementation of whatever Java class the wrapped object really has.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// This runs even when an exception is thrown; a null p2 leaves nothing to copy
					// or release.
					if (p2 != null) {
						JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		}
}
