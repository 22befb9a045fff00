/*
 * Wraps an abstract Java clipboard payload class together with its nested Java enum of payload
 * formats. A payload is built by passing a Format to the constructor, which creates the Java
 * object through JNI and binds it to this wrapper. ClipboardDataInvoker gives the runtime a
 * concrete class to wrap a Java payload whose exact class has no managed binding. Format values,
 * ValueOf and Values all read the Java enum on each call, so the set of formats and their identity
 * live on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/ClipboardData", DoNotGenerateAcw=true)]
	public abstract class ClipboardData : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/ClipboardData", typeof (ClipboardData));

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
		/// Wraps an existing Java object; used by subclasses and by ClipboardDataInvoker when a
		/// payload arrives from Java.
		/// </summary>
		protected ClipboardData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;)V", "")]
		public unsafe ClipboardData (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format format) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived managed type may already have created and bound the Java object, in which
			// case nothing more is done here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null format is handed to Java as a null reference instead of failing on the
				// managed side; how the Java constructor treats it is decided there.
				__args [0] = new JniArgumentValue ((object) format == null ? IntPtr.Zero : ((global::Java.Lang.Object) format).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;)V", this, __args);
			} finally {
				// Keeps format reachable until the JNI calls above return, so its Java reference
				// cannot be released by the garbage collector while the constructor still uses its
				// handle.
				global::System.GC.KeepAlive (format);
			}
		}

		/// <summary>
		/// Managed view of the Java enum; its four constants are read as static fields rather than
		/// held as managed values.
		/// </summary>
		[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/ClipboardData$Format", DoNotGenerateAcw=true)]
		public sealed class Format : global::Java.Lang.Enum {

			[Register ("BITMAP")]
			public static global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format Bitmap {
				get  {
					// Each read fetches the Java static field again and hands the returned local
					// reference to GetObject, which takes it over, so no reference leaks per
					// access.
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format> (_members.StaticFields.GetObjectValue ("BITMAP.Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PLAIN_TEXT")]
			public static global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format PlainText {
				get  {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format> (_members.StaticFields.GetObjectValue ("PLAIN_TEXT.Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RTF")]
			public static global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format Rtf {
				get  {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format> (_members.StaticFields.GetObjectValue ("RTF.Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("UNKNOWN")]
			public static global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format Unknown {
				get  {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Separate lookup table for the nested enum class; it does not share the outer
			/// ClipboardData table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/ClipboardData$Format", typeof (Format));

			/// <summary>
			/// Hides the inherited class_ref so callers get the enum class rather than the base
			/// Java enum class.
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

			internal Format (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;", "")]
			public static unsafe global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format ValueOf (string name)
			{
				// The managed name is copied into a new Java string whose local reference is
				// deleted in the finally block, whether the call returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's enum valueOf throws for a name that matches no constant, so an
					// unknown name surfaces here as an exception rather than a null.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;", "")]
			public static unsafe global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format[] Values ()
			{
				const string __id = "values.()[Lcom/valrolio/pcoip/vchan/plugins/ClipboardData$Format;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java array into a managed array of Format wrappers, taking
				// over the array's local reference.
				return (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData.Format));
			}
		}
	}

	/// <summary>
	/// Concrete class the runtime can instantiate for an abstract ClipboardData, since the abstract
	/// type itself cannot be constructed when a Java payload is wrapped.
	/// </summary>
	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/ClipboardData", DoNotGenerateAcw=true)]
	internal class ClipboardDataInvoker : ClipboardData {

		public ClipboardDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Own lookup table keyed to the invoker type, so ThresholdType reports
		/// ClipboardDataInvoker rather than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/ClipboardData", typeof (ClipboardDataInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
