/*
 * Wraps a Java exception class so managed code can create and throw it. Each public constructor
 * creates the Java object over JNI only when no handle exists yet: it turns the message into a
 * Java string, passes it (and an optional cause) to the matching Java constructor, and always
 * frees the string's local reference. The `_members` lookup backs the class reference and
 * threshold properties, which tie calls on this peer to this Java type.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Spongycastle.Openssl {
	[global::Android.Runtime.Register ("org/spongycastle/openssl/EncryptionException", DoNotGenerateAcw=true)]
	public class EncryptionException : global::Org.Spongycastle.Openssl.PEMException {
		/// <summary>
		/// Holds the Java class lookup and method IDs keyed by JNI signature; every property and
		/// constructor below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/EncryptionException", typeof (EncryptionException));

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
		/// Wraps a Java object that already exists; `transfer` tells whether this peer takes over
		/// the given reference.
		/// </summary>
		protected EncryptionException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe EncryptionException (string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
#pragma warning restore 0169
		{
			// A non-zero handle means the Java object already exists, so a second one must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				// The Java object is allocated first, the peer then takes over its local
				// reference, and only then does the Java constructor run with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the temporary Java string's local
				// reference is never left behind.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

#pragma warning disable 0169
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe EncryptionException (string msg, global::Java.Lang.Throwable ex) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
#pragma warning restore 0169
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				// A null cause is passed as a null JNI reference.
				__args [1] = new JniArgumentValue ((ex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ex).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

	}
}
