/*
 * Wraps a Java provider that takes an algorithm identifier and returns an input expander, and
 * forwards its construction and lookup across JNI. It can be created with no arguments or with a
 * long limit, which goes unchanged to the Java constructor. Get sends the identifier to Java and
 * wraps the expander that comes back. The n_ callback runs the reverse path when Java calls get on
 * an instance whose managed type overrides Get.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='ZlibExpanderProvider']"
	[global::Android.Runtime.Register("org/spongycastle/cms/jcajce/ZlibExpanderProvider", DoNotGenerateAcw = true)]
	public partial class ZlibExpanderProvider : global::Java.Lang.Object, global::Org.Spongycastle.Operator.IInputExpanderProvider
	{

		/// <summary>
		/// Created once on the first request, then handed out again.
		/// </summary>
		static Delegate cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// The algorithm reference is borrowed from Java for the call. The managed Get result goes
		/// back as a new local reference, which is freed when the native call returns.
		/// </summary>
		static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm)
		{
			global::Org.Spongycastle.Cms.Jcajce.ZlibExpanderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.ZlibExpanderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (algorithm));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Ties this type to its Java class; the __id strings below are resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/ZlibExpanderProvider", typeof (ZlibExpanderProvider));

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

		protected ZlibExpanderProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='ZlibExpanderProvider']/constructor[@name='ZlibExpanderProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZlibExpanderProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already attached.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The no-argument Java constructor needs no argument buffer, so null is passed to both
			// creation steps.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='ZlibExpanderProvider']/constructor[@name='ZlibExpanderProvider' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe ZlibExpanderProvider (long limit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// limit crosses as a 64-bit Java long; the Java side decides how it is used.
			__args [0] = new JniArgumentValue (limit);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			// SetHandle takes over the local reference before FinishCreateInstance completes
			// construction.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='ZlibExpanderProvider']/method[@name='get' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/InputExpander;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IInputExpander Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithm)
		{
			const string __id = "get.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/InputExpander;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null algorithm is passed as a Java null.
			__args [0] = new JniArgumentValue (algorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
			// When a managed subclass calls base.Get, this call is made non-virtually, so it does
			// not loop back into the subclass's override.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned wrapper takes over the expander's local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputExpander> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
