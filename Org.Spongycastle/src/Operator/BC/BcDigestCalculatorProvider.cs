/*
 * Wraps the Java digest calculator provider, which maps an AlgorithmIdentifier to an
 * IDigestCalculator. The parameterless constructor creates a new Java instance, and Get forwards
 * to Java. A handler registered for the Java get method routes Java-side calls back to Get, so a
 * managed subclass that overrides Get also serves Java callers that hold it as a
 * DigestCalculatorProvider.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDigestCalculatorProvider']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcDigestCalculatorProvider", DoNotGenerateAcw=true)]
	public class BcDigestCalculatorProvider : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IDigestCalculatorProvider {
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

		protected BcDigestCalculatorProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDigestCalculatorProvider']/constructor[@name='BcDigestCalculatorProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BcDigestCalculatorProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer was already bound, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The constructor takes no arguments, so null is passed for the argument list.
			// SetHandle runs between the start and finish steps so the peer holds the handle
			// before Java construction completes.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for Java calls to get, created lazily and kept for all later calls.
		/// </summary>
		static Delegate? cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Get; the runtime calls it while registering native
		/// methods.
		/// </summary>
		static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Resolves the managed peer for the Java this and wraps the algorithm without taking
		/// ownership, so a Java null becomes null. It calls the possibly overridden Get and returns
		/// a fresh local reference that Java then owns.
		/// </summary>
		static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm)
		{
			global::Org.Spongycastle.Operator.BC.BcDigestCalculatorProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcDigestCalculatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? algorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (algorithm));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDigestCalculatorProvider']/method[@name='get' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/DigestCalculator;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IDigestCalculator Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithm)
		{
			const string __id = "get.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/DigestCalculator;";
			var __args = stackalloc JniArgumentValue [1];
			// A null algorithm is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
			// Dispatch is virtual for a plain wrapper and non-virtual when a managed subclass
			// calls base, so an override calling base does not recurse into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes ownership of the returned local reference and exposes it through
			// the IDigestCalculator interface.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IDigestCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
