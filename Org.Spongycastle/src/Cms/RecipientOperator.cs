/*
 * Lets managed code create and use a Java org/spongycastle/cms/RecipientOperator. One constructor
 * builds it from an input decryptor and the other from a MAC calculator. IsMacBased,
 * GetInputStream and GetMac call the Java methods of the same names through the shared _members
 * table. For both streams and byte arrays, values are converted between managed and JNI form in
 * each direction. Each n_ callback lets Java reach a managed override.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace Org.Spongycastle.Cms
{
	[Register ("org/spongycastle/cms/RecipientOperator", DoNotGenerateAcw = true)]
	public class RecipientOperator : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/RecipientOperator", typeof (RecipientOperator));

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

		protected RecipientOperator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lorg/spongycastle/operator/InputDecryptor;)V", "")]
		public unsafe RecipientOperator (global::Org.Spongycastle.Operator.IInputDecryptor decryptor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the wrapper is already bound to a Java object, nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/InputDecryptor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The decryptor is passed as its Java handle, or as IntPtr.Zero when it is null.
				__args [0] = new JniArgumentValue ((decryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) decryptor).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The second overload: the Java signature string picks which Java constructor runs, here
		/// the one that takes a MacCalculator.
		/// </summary>
		[Register (".ctor", "(Lorg/spongycastle/operator/MacCalculator;)V", "")]
		public unsafe RecipientOperator (global::Org.Spongycastle.Operator.IMacCalculator macCalculator)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/MacCalculator;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((macCalculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) macCalculator).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_isMacBased;
		public virtual unsafe bool IsMacBased {
			[Register ("isMacBased", "()Z", "GetIsMacBasedHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMacBased.()Z", this, null); }
		}

		static Delegate GetIsMacBasedHandler ()
		{
			if (cb_isMacBased == null)
				cb_isMacBased = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMacBased);
			return cb_isMacBased;
		}

		static bool n_IsMacBased (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.RecipientOperator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMacBased;
		}

		static Delegate cb_getInputStream_Ljava_io_InputStream_;
		[Register ("getInputStream", "(Ljava/io/InputStream;)Ljava/io/InputStream;", "GetGetInputStream_Ljava_io_InputStream_Handler")]
		public virtual unsafe global::System.IO.Stream GetInputStream (global::System.IO.Stream dataIn)
		{
			const string __id = "getInputStream.(Ljava/io/InputStream;)Ljava/io/InputStream;";
			// The managed input stream is wrapped as a Java InputStream local reference, which the
			// finally block deletes after the call.
			IntPtr native_dataIn = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (dataIn);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dataIn);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The InputStream returned by Java is wrapped as a managed Stream that takes over
				// the returned local reference; the finally block still runs after this return.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dataIn);
			}
		}

		static Delegate GetGetInputStream_Ljava_io_InputStream_Handler ()
		{
			if (cb_getInputStream_Ljava_io_InputStream_ == null)
				cb_getInputStream_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetInputStream_Ljava_io_InputStream_);
			return cb_getInputStream_Ljava_io_InputStream_;
		}

		static IntPtr n_GetInputStream_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataIn)
		{
			global::Org.Spongycastle.Cms.RecipientOperator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream dataIn = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_dataIn, JniHandleOwnership.DoNotTransfer);
			// Going toward Java, the managed stream the override returns is turned back into a
			// Java InputStream local reference.
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.GetInputStream (dataIn));
		}

		static Delegate cb_getMac;
		[Register ("getMac", "()[B", "GetGetMacHandler")]
		public virtual unsafe byte[] GetMac ()
		{
			const string __id = "getMac.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java byte[] into a new managed byte array; the local reference to the
			// Java array is released through TransferLocalRef.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetGetMacHandler ()
		{
			if (cb_getMac == null)
				cb_getMac = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMac);
			return cb_getMac;
		}

		static IntPtr n_GetMac (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.RecipientOperator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java byte array from the managed result and returns a reference to it.
			return JNIEnv.NewArray (__this.GetMac ());
		}

	}
}
