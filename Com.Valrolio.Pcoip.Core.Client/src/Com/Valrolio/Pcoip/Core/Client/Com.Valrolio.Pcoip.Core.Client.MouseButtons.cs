/*
 * Wraps a Java MouseButtons object so managed code can read and set whether the left, middle and
 * right buttons are pressed, and read an integer Value. Each member forwards to Java through the
 * shared _members table, which uses the JNI name and signature string as its lookup key. The
 * button state therefore lives in the Java object, not in any managed field. Each overridable
 * member also has a cached callback delegate and an n_ entry point, so that Java calls reach a
 * managed subclass override. The static GetValue works from three flags and needs no instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='MouseButtons']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/MouseButtons", DoNotGenerateAcw=true)]
	public class MouseButtons : global::Java.Lang.Object {

		/// <summary>
		/// The three masks are distinct single bits (1, 2 and 4), so they combine with bitwise OR
		/// without colliding. For example, left and right give 1 | 4 = 5, and 5 &amp;
		/// MiddleButtonMask is 0. Nothing in this class reads them; they mirror the Java fields
		/// named in their attributes.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("LEFT_BUTTON_MASK")]
		public const int LeftButtonMask = (int) 1;

		[global::Android.Runtime.RegisterAttribute ("MIDDLE_BUTTON_MASK")]
		public const int MiddleButtonMask = (int) 2;

		[global::Android.Runtime.RegisterAttribute ("RIGHT_BUTTON_MASK")]
		public const int RightButtonMask = (int) 4;

		/// <summary>
		/// Binding table shared by every instance. It caches class and method lookups keyed by the
		/// JNI name and signature strings used below, so those strings must match the Java
		/// declarations exactly or the lookup fails when the call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/MouseButtons", typeof (MouseButtons));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same shared table, for code that needs
		/// the class reference directly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType report this class's own Java handle and managed type from the
		/// shared table. The runtime's base-class machinery then resolves calls against
		/// MouseButtons rather than against Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this wrapper takes ownership of the passed reference.
		/// </summary>
		protected MouseButtons (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe MouseButtons () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, as when Java created it and
			// is now building the managed peer. Creating a second Java object must then be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than MouseButtons lets a managed subclass get a
				// Java counterpart of its own instead of a plain MouseButtons.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be set before FinishCreateInstance, which runs the Java
				// constructor on it. TransferLocalRef gives ownership of the local reference to
				// this wrapper.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Filled on first request by the handler below and reused after that.
		/// </summary>
		static Delegate cb_isLeftButtonPressed;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsLeftButtonPressed. The runtime asks for it when
		/// registering native methods for a managed subclass, which binds Java's
		/// isLeftButtonPressed to n_IsLeftButtonPressed.
		/// </summary>
		static Delegate GetIsLeftButtonPressedHandler ()
		{
			if (cb_isLeftButtonPressed == null)
				cb_isLeftButtonPressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLeftButtonPressed);
			return cb_isLeftButtonPressed;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java object without taking
		/// ownership of the caller's reference, then reads the virtual property, so a C# override
		/// answers the Java call.
		/// </summary>
		static bool n_IsLeftButtonPressed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLeftButtonPressed;
		}
		#pragma warning restore 0169

		public virtual unsafe bool IsLeftButtonPressed {
			[global::Android.Runtime.RegisterAttribute ("isLeftButtonPressed", "()Z", "GetIsLeftButtonPressedHandler")]
			get {
				const string __id = "isLeftButtonPressed.()Z";
				try {
					// Nothing is cached on the managed side: each read is a new JNI call and
					// reflects the Java object's current state.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same cached-callback pattern as the left button, for isMiddleButtonPressed.
		/// </summary>
		static Delegate cb_isMiddleButtonPressed;
		#pragma warning disable 0169
		static Delegate GetIsMiddleButtonPressedHandler ()
		{
			if (cb_isMiddleButtonPressed == null)
				cb_isMiddleButtonPressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMiddleButtonPressed);
			return cb_isMiddleButtonPressed;
		}

		static bool n_IsMiddleButtonPressed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMiddleButtonPressed;
		}
		#pragma warning restore 0169

		public virtual unsafe bool IsMiddleButtonPressed {
			[global::Android.Runtime.RegisterAttribute ("isMiddleButtonPressed", "()Z", "GetIsMiddleButtonPressedHandler")]
			get {
				const string __id = "isMiddleButtonPressed.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same cached-callback pattern, for isRightButtonPressed.
		/// </summary>
		static Delegate cb_isRightButtonPressed;
		#pragma warning disable 0169
		static Delegate GetIsRightButtonPressedHandler ()
		{
			if (cb_isRightButtonPressed == null)
				cb_isRightButtonPressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRightButtonPressed);
			return cb_isRightButtonPressed;
		}

		static bool n_IsRightButtonPressed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRightButtonPressed;
		}
		#pragma warning restore 0169

		public virtual unsafe bool IsRightButtonPressed {
			[global::Android.Runtime.RegisterAttribute ("isRightButtonPressed", "()Z", "GetIsRightButtonPressedHandler")]
			get {
				const string __id = "isRightButtonPressed.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the instance getter getValue()I; the static three-flag overload
		/// below has none.
		/// </summary>
		static Delegate cb_getValue;
		#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetValue);
			return cb_getValue;
		}

		static int n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The instance form of getValue: it reads from this object's Java state. The static
		/// GetValue instead takes the three flags as arguments.
		/// </summary>
		public virtual unsafe int Value {
			[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Static overload that needs no MouseButtons instance and creates no object; the Java
		/// method computes the result from the flags alone.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getValue", "(ZZZ)I", "")]
		public static unsafe int GetValue (bool left, bool middle, bool right)
		{
			const string __id = "getValue.(ZZZ)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (left);
				__args [1] = new JniArgumentValue (middle);
				__args [2] = new JniArgumentValue (right);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setter callback, created on first request by the handler below.
		/// </summary>
		static Delegate cb_setLeftButtonPressed_Z;
		#pragma warning disable 0169
		static Delegate GetSetLeftButtonPressed_ZHandler ()
		{
			if (cb_setLeftButtonPressed_Z == null)
				cb_setLeftButtonPressed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetLeftButtonPressed_Z);
			return cb_setLeftButtonPressed_Z;
		}

		/// <summary>
		/// Java-to-managed path for setLeftButtonPressed. It calls the managed setter, which may be
		/// overridden, and turns the returned wrapper into a local JNI reference for Java to
		/// receive.
		/// </summary>
		static IntPtr n_SetLeftButtonPressed_Z (IntPtr jnienv, IntPtr native__this, bool pressed)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetLeftButtonPressed (pressed));
		}
		#pragma warning restore 0169

		/// <summary>
		/// Returns whatever MouseButtons the Java method returns, so calls can be chained, as in
		/// SetLeftButtonPressed(true).SetRightButtonPressed(true). Whether the result is this same
		/// object is decided on the Java side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setLeftButtonPressed", "(Z)Lcom/valrolio/pcoip/core/client/MouseButtons;", "GetSetLeftButtonPressed_ZHandler")]
		public virtual unsafe Com.Valrolio.Pcoip.Core.Client.MouseButtons SetLeftButtonPressed (bool pressed)
		{
			const string __id = "setLeftButtonPressed.(Z)Lcom/valrolio/pcoip/core/client/MouseButtons;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pressed);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper. GetObject
				// reuses an existing managed peer for that Java object when there is one.
				return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate cb_setMiddleButtonPressed_Z;
		#pragma warning disable 0169
		static Delegate GetSetMiddleButtonPressed_ZHandler ()
		{
			if (cb_setMiddleButtonPressed_Z == null)
				cb_setMiddleButtonPressed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetMiddleButtonPressed_Z);
			return cb_setMiddleButtonPressed_Z;
		}

		static IntPtr n_SetMiddleButtonPressed_Z (IntPtr jnienv, IntPtr native__this, bool pressed)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetMiddleButtonPressed (pressed));
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same as SetLeftButtonPressed, but for the middle button.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setMiddleButtonPressed", "(Z)Lcom/valrolio/pcoip/core/client/MouseButtons;", "GetSetMiddleButtonPressed_ZHandler")]
		public virtual unsafe Com.Valrolio.Pcoip.Core.Client.MouseButtons SetMiddleButtonPressed (bool pressed)
		{
			const string __id = "setMiddleButtonPressed.(Z)Lcom/valrolio/pcoip/core/client/MouseButtons;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pressed);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate cb_setRightButtonPressed_Z;
		#pragma warning disable 0169
		static Delegate GetSetRightButtonPressed_ZHandler ()
		{
			if (cb_setRightButtonPressed_Z == null)
				cb_setRightButtonPressed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetRightButtonPressed_Z);
			return cb_setRightButtonPressed_Z;
		}

		static IntPtr n_SetRightButtonPressed_Z (IntPtr jnienv, IntPtr native__this, bool pressed)
		{
			Com.Valrolio.Pcoip.Core.Client.MouseButtons __this = global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetRightButtonPressed (pressed));
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same as SetLeftButtonPressed, but for the right button.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setRightButtonPressed", "(Z)Lcom/valrolio/pcoip/core/client/MouseButtons;", "GetSetRightButtonPressed_ZHandler")]
		public virtual unsafe Com.Valrolio.Pcoip.Core.Client.MouseButtons SetRightButtonPressed (bool pressed)
		{
			const string __id = "setRightButtonPressed.(Z)Lcom/valrolio/pcoip/core/client/MouseButtons;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pressed);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Com.Valrolio.Pcoip.Core.Client.MouseButtons> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}
}
