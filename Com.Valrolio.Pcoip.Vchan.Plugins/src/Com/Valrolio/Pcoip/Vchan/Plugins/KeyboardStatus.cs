/*
 * Wraps a Java enum with three keyboard-status constants. Each constant property reads the
 * matching Java static field on every access, and no enum values are stored in managed code.
 * FromInteger, ValueOf and Values each call a Java static method of the enum, so all mapping from
 * integers and names to constants is done on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/KeyboardStatus", DoNotGenerateAcw=true)]
	public sealed class KeyboardStatus : global::Java.Lang.Enum {

		[Register ("HIDE")]
		public static global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus Hide {
			get  {
				// The field read yields a local reference that GetObject takes over, so repeated
				// reads do not accumulate references.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus> (_members.StaticFields.GetObjectValue ("HIDE.Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NO_CHANGE")]
		public static global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus NoChange {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus> (_members.StaticFields.GetObjectValue ("NO_CHANGE.Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SHOW")]
		public static global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus Show {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus> (_members.StaticFields.GetObjectValue ("SHOW.Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/KeyboardStatus", typeof (KeyboardStatus));

		/// <summary>
		/// Hides the inherited class_ref so it refers to this enum class instead of the base Java
		/// enum class.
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
		/// Wraps a Java constant that already exists; constants are obtained through the static
		/// properties and methods, not created from managed code.
		/// </summary>
		internal KeyboardStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromInteger", "(I)Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus FromInteger (int status)
		{
			// The Java method's name and signature form the lookup key; the signature must match
			// the Java declaration exactly or the method is not found.
			const string __id = "fromInteger.(I)Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed unchanged as a JNI int; which constant comes back for a given
			// value is decided by the Java fromInteger method.
			__args [0] = new JniArgumentValue (status);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus ValueOf (string name)
		{
			// Temporary Java copy of the name, deleted in the finally block even if the lookup
			// throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf throws for a name that matches no constant, so an unknown
				// name surfaces as an exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus[] Values ()
		{
			const string __id = "values.()[Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the returned Java array into a managed array of KeyboardStatus wrappers,
			// taking over its local reference.
			return (global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus));
		}
	}
}
