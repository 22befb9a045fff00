// A Spongy Castle binding class that the binding as shipped lacks and that the Android front-end
// names (DroidDeviceAuthenticationInteractor). Written in the binding's own shape.
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce
{
	/// <summary>
	/// Builds the digest calculator provider that JcaSignerInfoGeneratorBuilder takes.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaDigestCalculatorProviderBuilder", DoNotGenerateAcw=true)]
	public class JcaDigestCalculatorProviderBuilder : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaDigestCalculatorProviderBuilder", typeof (JcaDigestCalculatorProviderBuilder));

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
		/// Activation constructor; the public parameterless constructor below creates a new Java
		/// builder instead.
		/// </summary>
		protected JcaDigestCalculatorProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe JcaDigestCalculatorProviderBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound when this constructor runs, it is left in place
			// rather than replaced by a second Java object.
			if (Handle != IntPtr.Zero)
				return;
			// Allocates the Java object for the no-argument constructor "()V". No argument buffer
			// is needed, hence null.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new object before FinishCreateInstance, which runs the Java constructor on
			// this.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("build", "()Lorg/spongycastle/operator/DigestCalculatorProvider;", "")]
		public virtual unsafe global::Org.Spongycastle.Operator.IDigestCalculatorProvider Build ()
		{
			// build takes no arguments and returns the Java DigestCalculatorProvider interface.
			const string __id = "build.()Lorg/spongycastle/operator/DigestCalculatorProvider;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is typed as an interface, so the runtime wraps it through the type
			// registered for IDigestCalculatorProvider and takes over the local reference. Each
			// call returns whatever new or existing provider the Java builder yields.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IDigestCalculatorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
