/*
 * Lets managed code create and hold a Java KEK recipient info generator through JNI. The static
 * _members table, keyed by the Java class name, backs every property and constructor call. Each
 * public constructor packs its arguments into a stack array of JNI values and has the Java side
 * allocate the object. It then adopts the returned local reference as this instance's handle and
 * completes Java construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {

	/// <java-name>
	/// org/spongycastle/cms/bc/BcKEKRecipientInfoGenerator
	/// </java-name>
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcKEKRecipientInfoGenerator", DoNotGenerateAcw = true)]
	public class BcKEKRecipientInfoGenerator : global::Org.Spongycastle.Cms.KEKRecipientInfoGenerator {
		/// <summary>
		/// Shared by all instances; the Java class is resolved from the name given here, and the
		/// handle and type properties below read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKEKRecipientInfoGenerator", typeof (BcKEKRecipientInfoGenerator));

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

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// instance takes over the reference.
		/// </summary>
		protected BcKEKRecipientInfoGenerator (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "([BLorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;)V", "")]
		public unsafe BcKEKRecipientInfoGenerator (byte[] keyIdentifier, global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper kekWrapper) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, so the
			// constructor stops without creating a second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java array, which the finally block releases
			// only when keyIdentifier is non-null.
			global::System.IntPtr local_keyIdentifier = global::Android.Runtime.JNIEnv.NewArray (keyIdentifier);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (local_keyIdentifier);
				__args [1] = new global::Java.Interop.JniArgumentValue ((kekWrapper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) kekWrapper).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;)V", ((object) this).GetType (), __args);
				// The handle is set between start and finish, so the instance is already bound
				// when the Java constructor completes; TransferLocalRef makes this instance own
				// the returned local reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;)V", this, __args);
			} finally {
				if (keyIdentifier != null) {
					// Copies the Java array back so any change made on the Java side shows in the
					// caller's array, then frees the local reference; this runs even if
					// construction throws.
					global::Android.Runtime.JNIEnv.CopyArray (local_keyIdentifier, keyIdentifier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_keyIdentifier);
				}
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/cms/KEKIdentifier;Lorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;)V", "")]
		public unsafe BcKEKRecipientInfoGenerator (global::Org.Spongycastle.Asn1.Cms.KEKIdentifier kekIdentifier, global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper kekWrapper) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null argument is passed to Java as a zero handle, that is, Java null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((kekIdentifier == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) kekIdentifier).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((kekWrapper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) kekWrapper).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/KEKIdentifier;Lorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/KEKIdentifier;Lorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;)V", this, __args);
		}

	}
}
