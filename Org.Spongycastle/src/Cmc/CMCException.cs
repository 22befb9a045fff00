/*
 * Wraps a Java exception class so it can be created and thrown from managed code. Each constructor
 * creates the matching Java exception object through JNI and binds this instance to it, so the
 * Java object and its managed peer share one handle. The constructors, the class handle and the
 * two Threshold members all get their data from the static _members table, which is keyed by the
 * JNI class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cmc {
	/// <java-name>
	/// org/spongycastle/cmc/CMCException
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cmc/CMCException", DoNotGenerateAcw=true)]
	public class CMCException : global::Java.Lang.Exception {
		/// <summary>
		/// Raw JNI class handle taken from the shared _members table, for other bindings that need
		/// this Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base wrapper compares against this class and type to tell whether the instance is
		/// exactly this binding or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists: it wraps the given reference, and transfer says
		/// whether this wrapper takes over that reference.
		/// </summary>
		protected CMCException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='CMCException']/constructor[@name='CMCException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CMCException (string msg)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the instance was activated for an existing Java object,
			// so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				// The Java object is allocated first and bound with SetHandle before
				// FinishCreateInstance runs the Java constructor, so any call back into managed
				// code during construction finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the temporary Java string even when construction throws.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='CMCException']/constructor[@name='CMCException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe CMCException (string msg, global::Java.Lang.Throwable cause)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				// A null cause is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cmc/CMCException", typeof (CMCException));
	}
}
