/*
 * Exposes a Java checked exception type from the EAC package to managed code. It can be created
 * with a message alone or with a message and a cause, and it can also adopt an existing Java
 * exception object. Each public constructor converts the message to a Java string, creates the
 * Java exception through _members, and releases the temporary string afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACException']"
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/eac/EACException", DoNotGenerateAcw=true)]
	public class EACException : global::Java.Lang.Exception {
		/// <summary>
		/// Lookup table for the Java exception class; both constructors resolve their signatures
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/eac/EACException", typeof (EACException));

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

		/// <summary>
		/// Wraps an already existing Java exception, for example one thrown from Java, with
		/// ownership set by transfer.
		/// </summary>
		protected EACException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACException']/constructor[@name='EACException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe EACException (string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already present, no new Java exception is made.
			if (Handle != IntPtr.Zero)
				return;

			// A temporary Java string holds the message; the finally block below deletes its local
			// reference.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				const string __id = "(Ljava/lang/String;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if creation throws, so the message string's local reference never
				// stays behind.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.eac']/class[@name='EACException']/constructor[@name='EACException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe EACException (string msg, global::Java.Lang.Throwable cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message is converted to a Java string before the argument buffer is filled.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				// A null cause arrives in Java as null.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

	}
}
