/*
 * Wraps a Java org/spongycastle/operator/MacCalculatorProvider so managed code can use it as
 * IMacCalculatorProvider, and lets Java call a managed provider through the static n_Get callback.
 * The constructor checks the Java type and keeps a global reference to the object's class. Get
 * resolves its method ID against that reference on first use. It then passes the
 * AlgorithmIdentifier as a Java reference and wraps the returned Java object as IMacCalculator.
 * Dispose frees the class reference before the base object is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator
{
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/operator/MacCalculatorProvider", DoNotGenerateAcw=true)]
	internal class IMacCalculatorProviderInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IMacCalculatorProvider
	{
		/// <summary>
		/// Peer data for the Java interface. java_class_ref reads the type handle from it for the
		/// check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/MacCalculatorProvider", typeof (IMacCalculatorProviderInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Org.Spongycastle.Operator.IMacCalculatorProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculatorProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Type check against the interface, done before the base constructor accepts the
			// handle. On failure the message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.operator.MacCalculatorProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a nonzero reference and then clearing it lets Dispose be called more
			// than once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMacCalculatorProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is taken from the object itself, so method IDs come from the implementing
			// class and not the interface.
			IntPtr local_ref  = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			// Delegate for Java-to-managed calls to get. It is created once and reused.
			if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ is null)
				cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Neither incoming handle is owned by this code. The provider's IMacCalculator result
			// is returned as a new local reference.
			global::Org.Spongycastle.Operator.IMacCalculatorProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (p0));
		}

		IntPtr id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		public unsafe global::Org.Spongycastle.Operator.IMacCalculator Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0)
		{
			// The lookup happens on the first call only, and the resolved ID is cached in the
			// instance field.
			if (id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == IntPtr.Zero)
				id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNIEnv.GetMethodID (class_ref, "get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/MacCalculator;");
			JValue* __args = stackalloc JValue [1];
			// The single argument slot lives on the stack. A null identifier becomes a zero
			// handle, which Java reads as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Under TransferLocalRef, the IMacCalculator wrapper takes ownership of the local
			// reference returned by Java.
			var __rm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm!;
		}

	}
}
