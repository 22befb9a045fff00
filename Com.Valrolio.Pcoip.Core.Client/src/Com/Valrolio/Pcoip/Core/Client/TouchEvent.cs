/*
 * Exposes a Java class TouchEvent and its nested Java enum Action to C# through JNI, so managed
 * code can build touch events and read enum constants that live in the Java runtime. Each of the
 * two managed types keeps a static JniPeerMembers for its Java class name, and its properties,
 * static methods and constructor reach Java members through it by name and signature string. Java
 * references that come back are local references, and GetObject or GetArray wraps them with
 * TransferLocalRef. Action.From turns an id plus an Android MotionEvent into an Action, and the
 * public TouchEvent constructor creates the Java object from id, x, y and an Action.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	[Register ("com/valrolio/pcoip/core/client/TouchEvent", DoNotGenerateAcw=true)]
	public class TouchEvent : Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists, and transfer says
		/// whether the wrapper takes over that reference.
		/// </summary>
		protected TouchEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI member cache for the Java class, and every lookup in TouchEvent goes through it. The
		/// class name string must match the Java class exactly, or those lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/TouchEvent", typeof (TouchEvent));

		[Register ("com/valrolio/pcoip/core/client/TouchEvent$Action", DoNotGenerateAcw=true)]
		public sealed class Action : global::Java.Lang.Enum {

			[Register ("CANCEL")]
			public static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action Cancel {
				get {
					// Reads the static Java field CANCEL. The lookup key is the field name, a dot,
					// then the JNI type descriptor. GetObject takes over the returned local
					// reference. The field is read again on every call and not cached here.
					return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/valrolio/pcoip/core/client/TouchEvent$Action;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("DOWN")]
			public static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action Down {
				get {
					// Same pattern as Cancel, differing only in the field name.
					return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action> (_members.StaticFields.GetObjectValue ("DOWN.Lcom/valrolio/pcoip/core/client/TouchEvent$Action;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("MOVE")]
			public static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action Move {
				get {
					return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action> (_members.StaticFields.GetObjectValue ("MOVE.Lcom/valrolio/pcoip/core/client/TouchEvent$Action;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("UP")]
			public static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action Up {
				get {
					return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action> (_members.StaticFields.GetObjectValue ("UP.Lcom/valrolio/pcoip/core/client/TouchEvent$Action;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Action (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The '$' in the name is how JNI names the nested Java class TouchEvent.Action, so
			/// this cache is separate from the outer class's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/TouchEvent$Action", typeof (Action));

			[Register ("from", "(ILandroid/view/MotionEvent;)Lcom/valrolio/pcoip/core/client/TouchEvent$Action;", "")]
			public unsafe static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action From (int id, global::Android.Views.MotionEvent e)
			{
				// Lookup key for the static Java method: the name, then a signature taking an int
				// and a MotionEvent and returning an Action.
				const string __id = "from.(ILandroid/view/MotionEvent;)Lcom/valrolio/pcoip/core/client/TouchEvent$Action;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (id);
					// A null MotionEvent goes to Java as a null reference (IntPtr.Zero) rather
					// than failing here, so how null is handled depends on the Java method.
					__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps e reachable until the Java call has returned, so its managed wrapper
					// and handle are not collected while Java still uses the reference.
					global::System.GC.KeepAlive (e);
				}
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/TouchEvent$Action;", "")]
			public unsafe static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action ValueOf (string name)
			{
				// Copies the C# string into a new Java string local reference. The finally block
				// deletes it after the call, including when the call throws.
				IntPtr native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/TouchEvent$Action;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/valrolio/pcoip/core/client/TouchEvent$Action;", "")]
			public unsafe static global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action[] Values ()
			{
				const string __id = "values.()[Lcom/valrolio/pcoip/core/client/TouchEvent$Action;";
				try {
					// Passes null arguments because values takes none. GetArray converts the
					// returned Java array into a managed Action array and takes over the local
					// reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action));
				} finally {
				}
			}

		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='TouchEvent']/constructor[@name='TouchEvent' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.valrolio.pcoip.core.client.TouchEvent.Action']]"
		[Register (".ctor", "(IIILcom/valrolio/pcoip/core/client/TouchEvent$Action;)V", "")]
		public unsafe TouchEvent (int id, int x, int y, global::Com.Valrolio.Pcoip.Core.Client.TouchEvent.Action action)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object is already bound to this wrapper, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (x);
				__args [2] = new JniArgumentValue (y);
				__args [3] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// StartCreateInstance allocates the Java object for the runtime type GetType().
				// SetHandle binds it to this wrapper before FinishCreateInstance runs the matching
				// Java constructor with the same four arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIILcom/valrolio/pcoip/core/client/TouchEvent$Action;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIILcom/valrolio/pcoip/core/client/TouchEvent$Action;)V", this, __args);
			} finally {
				// Keeps action reachable until the Java constructor has used its handle.
				global::System.GC.KeepAlive (action);
			}
		}

	}
}
