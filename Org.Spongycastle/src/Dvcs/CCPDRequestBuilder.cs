/*
 * Exposes a Java DVCS request builder class to .NET through JNI. The public constructor creates
 * and binds a Java peer object. Build forwards a MessageImprint to the Java build method and wraps
 * the DVCSRequest it returns. The static handler getter and the n_ callback carry calls the other
 * way, so a Java-side call to build can reach a managed override. Every lookup goes through the
 * shared _members table, which is keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Dvcs
{
	[Register ("org/spongycastle/dvcs/CCPDRequestBuilder", DoNotGenerateAcw = true)]
	public class CCPDRequestBuilder : DVCSRequestBuilder
	{
		/// <summary>
		/// Holds the callback delegate once it has been created, so the handler getter builds it
		/// only on the first request.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_dvcs_MessageImprint_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CCPDRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CCPDRequestBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// A handle that is already bound means the Java object exists, so creating another one
			// here would leave the first unused.
			if (Handle != IntPtr.Zero)
				return;

			// These steps must run in this order: allocate the object, bind the handle, then run
			// the Java constructor. TransferLocalRef hands the local reference over to this
			// wrapper.
			JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		static Delegate GetBuild_Lorg_spongycastle_dvcs_MessageImprint_Handler ()
		{
			if (cb_build_Lorg_spongycastle_dvcs_MessageImprint_ == null)
				cb_build_Lorg_spongycastle_dvcs_MessageImprint_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Build_Lorg_spongycastle_dvcs_MessageImprint_));
			return cb_build_Lorg_spongycastle_dvcs_MessageImprint_;
		}

		static IntPtr n_Build_Lorg_spongycastle_dvcs_MessageImprint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageImprint)
		{
			// Wraps the incoming handles without taking ownership, because Java still owns those
			// references. The result goes back to Java as a fresh local reference.
			var instance = Java.Lang.Object.GetObject<CCPDRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var messageImprint = Java.Lang.Object.GetObject<MessageImprint> (native_messageImprint, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.Build (messageImprint));
		}

		[Register ("build", "(Lorg/spongycastle/dvcs/MessageImprint;)Lorg/spongycastle/dvcs/DVCSRequest;", "GetBuild_Lorg_spongycastle_dvcs_MessageImprint_Handler")]
		public virtual unsafe DVCSRequest Build (MessageImprint messageImprint)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (messageImprint == null ? IntPtr.Zero : messageImprint.Handle);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lorg/spongycastle/dvcs/MessageImprint;)Lorg/spongycastle/dvcs/DVCSRequest;", this, args);
			return Java.Lang.Object.GetObject<DVCSRequest> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/dvcs/CCPDRequestBuilder", typeof (CCPDRequestBuilder));
	}
}
