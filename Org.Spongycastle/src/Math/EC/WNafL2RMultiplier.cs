/*
 * Wraps the Java class org/spongycastle/math/ec/WNafL2RMultiplier so .NET code can create it and
 * call its window-size and point-multiplication methods over JNI. Calls from .NET go through the
 * shared static _members, which finds each Java method by its name and signature and invokes it
 * virtually on the Java peer. Calls from Java back into a .NET subclass arrive through the static
 * n_ callbacks. The Register attributes reach those callbacks through the Get...Handler methods,
 * each of which creates its delegate once and caches it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Math.EC {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.ec']/class[@name='WNafL2RMultiplier']"
    [global::Android.Runtime.Register ("org/spongycastle/math/ec/WNafL2RMultiplier", DoNotGenerateAcw=true)]
    public class WNafL2RMultiplier : global::Org.Spongycastle.Math.EC.AbstractECMultiplier {
		/// <summary>
		/// Gives the JNI class handle that _members holds; `new` hides the base class's property of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// ownership of the given reference.
		/// </summary>
		protected WNafL2RMultiplier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/ec/WNafL2RMultiplier", typeof (WNafL2RMultiplier));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.math.ec']/class[@name='WNafL2RMultiplier']/constructor[@name='WNafL2RMultiplier' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WNafL2RMultiplier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance is passed GetType(), so a managed subclass gets its own Java
			// class; the handle is attached before FinishCreateInstance runs the ()V constructor.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_getWindowSize_I;
#pragma warning disable 0169
		static Delegate GetGetWindowSize_IHandler ()
		{
			if (cb_getWindowSize_I == null)
				cb_getWindowSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetWindowSize_I);
			return cb_getWindowSize_I;
		}

		static int n_GetWindowSize_I (IntPtr jnienv, IntPtr native__this, int bits)
		{
			// Resolves the managed wrapper for the Java this without taking ownership, then calls
			// the virtual method so a subclass override is the one that runs.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Math.EC.WNafL2RMultiplier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __result = __this.GetWindowSize (bits);
			return __result;
		}
#pragma warning restore 0169

		[Register ("getWindowSize", "(I)I", "GetGetWindowSize_IHandler")]
		protected virtual unsafe int GetWindowSize (int bits)
		{
			const string __id = "getWindowSize.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bits);
			// The id "getWindowSize.(I)I" must match the Java name and signature, or the lookup
			// fails.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_multiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_;
#pragma warning disable 0169
		static Delegate GetMultiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_Handler ()
		{
			if (cb_multiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_ == null)
				cb_multiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_MultiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_);
			return cb_multiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_;
		}

		static IntPtr n_MultiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p, IntPtr native_k)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Math.EC.WNafL2RMultiplier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p = global::Java.Lang.Object.GetObject<Org.Spongycastle.Math.EC.ECPoint> (native_p, JniHandleOwnership.DoNotTransfer)!;
			var k = global::Java.Lang.Object.GetObject<Java.Math.BigInteger> (native_k, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Math.EC.ECPoint __result = __this.MultiplyPositive (p, k);
			// Java receives a new local reference to the result.
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		[Register ("multiplyPositive", "(Lorg/spongycastle/math/ec/ECPoint;Ljava/math/BigInteger;)Lorg/spongycastle/math/ec/ECPoint;", "GetMultiplyPositive_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_Handler")]
		protected override unsafe global::Org.Spongycastle.Math.EC.ECPoint MultiplyPositive (global::Org.Spongycastle.Math.EC.ECPoint p, global::Java.Math.BigInteger k)
		{
			const string __id = "multiplyPositive.(Lorg/spongycastle/math/ec/ECPoint;Ljava/math/BigInteger;)Lorg/spongycastle/math/ec/ECPoint;";
			var __args = stackalloc JniArgumentValue [2];
			// A null point or scalar is passed to Java as IntPtr.Zero, which is Java null.
			__args [0] = new JniArgumentValue ((p == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p).Handle);
			__args [1] = new JniArgumentValue ((k == null) ? IntPtr.Zero : ((global::Java.Lang.Object) k).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the local reference returned by the call to the new wrapper,
			// so it is released when the wrapper is.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Math.EC.ECPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
