/*
 * Concrete internal subclass that lets a Java object of the abstract JcePasswordRecipient class be
 * wrapped, since the base itself cannot be instantiated. It keeps its own peer-member table under
 * the same JNI class name. It implements the abstract GetRecipientOperator by calling the Java
 * method; every other member is inherited and reaches Java through the base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce {
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JcePasswordRecipient", DoNotGenerateAcw=true)]
	internal class JcePasswordRecipientInvoker : global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient {

		public JcePasswordRecipientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Registered with the invoker's own managed type, so ThresholdType reports the invoker
		/// rather than the abstract base.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcePasswordRecipient", typeof (JcePasswordRecipientInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator? GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p1, byte[]? p2, byte[]? p3)
		{
			// InvokeAbstractObjectMethod dispatches to the Java object's own implementation, since
			// there is no managed base body to call. The byte arrays go out as new Java arrays. In
			// finally, each non-null array is copied back into the caller's managed array and its
			// local reference is deleted.
			const string __id = "getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;";
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}
		}

	}
}
