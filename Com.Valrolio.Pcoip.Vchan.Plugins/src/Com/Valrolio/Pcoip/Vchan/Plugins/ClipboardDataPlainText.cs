/*
 * Wraps the Java plain-text clipboard payload, whose text is a Java instance field named data.
 * Data reads and writes that field through JNI on every access, so nothing is cached on the
 * managed side. The constructor turns a managed string into a Java string and builds the Java
 * object from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/ClipboardDataPlainText", DoNotGenerateAcw=true)]
	public class ClipboardDataPlainText : global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData {

		[Register ("data")]
		public string Data {
			get  {
				// The field's local reference is handed to GetString, which copies the text into a
				// new managed string and releases the reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("data.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				// The value is copied into a temporary Java string. The field keeps its own
				// reference to that string, so the local one is deleted in the finally block once
				// the store is done.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("data.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/ClipboardDataPlainText", typeof (ClipboardDataPlainText));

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
		/// Wraps a Java object that already exists, for use by subclasses and by the runtime.
		/// </summary>
		protected ClipboardDataPlainText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ClipboardDataPlainText (string data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived managed type may already have bound a Java object, so none is created
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// Temporary Java copy of data; it is passed to the Java constructor and its local
			// reference is deleted afterwards, even if construction throws.
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}
	}
}
