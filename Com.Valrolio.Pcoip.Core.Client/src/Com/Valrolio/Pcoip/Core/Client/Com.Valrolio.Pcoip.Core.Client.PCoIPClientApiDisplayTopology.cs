/*
 * Wraps a Java PCoIPClientApiDisplayTopology, which describes one display by position, size and
 * rotation. An object is built either empty or from x, y, width, height and a DisplayRotation.
 * After that, its values are read only through getters that call into Java on every read. This
 * class binds no setters, so the values can change only on the Java side. Each getter has a cached
 * callback delegate and an n_ entry point so that Java callers reach managed overrides. X and Y
 * are exposed as methods, the other values as properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPClientApiDisplayTopology']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPClientApiDisplayTopology", DoNotGenerateAcw=true)]
	public class PCoIPClientApiDisplayTopology : global::Java.Lang.Object {

		/// <summary>
		/// Binding table shared by every instance, keyed by the JNI name and signature strings
		/// below; each string must match the Java declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/PCoIPClientApiDisplayTopology", typeof (PCoIPClientApiDisplayTopology));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared table.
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
		/// This and ThresholdType point the runtime's base-class machinery at this class rather
		/// than at Java.Lang.Object.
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
		/// Used by the runtime to wrap an existing Java object; transfer controls ownership of the
		/// reference.
		/// </summary>
		protected PCoIPClientApiDisplayTopology (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PCoIPClientApiDisplayTopology () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists, as when Java constructed it and
			// only the managed peer is being built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Using the runtime type lets a managed subclass get its own Java counterpart.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Passes its values to the Java constructor in the order x, y, w, h, rotation. No range
		/// check is done here, so a negative width, for example, reaches Java unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(IIIILcom/valrolio/pcoip/core/client/DisplayRotation;)V", "")]
		public unsafe PCoIPClientApiDisplayTopology (int x, int y, int w, int h, global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation rotation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				__args [2] = new JniArgumentValue (w);
				__args [3] = new JniArgumentValue (h);
				// A null rotation is sent as a null Java reference. Otherwise the wrapper's handle
				// is passed, and that handle stays valid only while the wrapper is alive.
				__args [4] = new JniArgumentValue ((rotation is null) ? System.IntPtr.Zero : ((global::Java.Lang.Object) rotation).Handle);
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("(IIIILcom/valrolio/pcoip/core/client/DisplayRotation;)V", ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIIILcom/valrolio/pcoip/core/client/DisplayRotation;)V", this, __args);
			} finally {
				// Keeps rotation reachable until the Java constructor returns, so the collector
				// cannot finalize the wrapper and release the handle stored in __args during the
				// call. Being in finally, it also holds when the call throws.
				global::System.GC.KeepAlive (rotation);
			}
		}

		/// <summary>
		/// Created on first request and reused; the runtime uses it to bind Java's getHeight to
		/// n_GetHeight for managed subclasses.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Entry point from Java. It finds the peer without owning the caller's reference, then
		/// reads the virtual property so an override answers.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Height;
		}
#pragma warning restore 0169

		public virtual unsafe int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPClientApiDisplayTopology']/method[@name='getHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				try {
					// Each read is a new JNI call; no value is kept on the managed side.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getRotation;
#pragma warning disable 0169
		static Delegate GetGetRotationHandler ()
		{
			if (cb_getRotation == null)
				cb_getRotation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRotation);
			return cb_getRotation;
		}

		/// <summary>
		/// Turns the managed Rotation result into a new local JNI reference that Java receives as
		/// the return value.
		/// </summary>
		static IntPtr n_GetRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Rotation);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation Rotation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPClientApiDisplayTopology']/method[@name='getRotation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRotation", "()Lcom/valrolio/pcoip/core/client/DisplayRotation;", "GetGetRotationHandler")]
			get {
				const string __id = "getRotation.()Lcom/valrolio/pcoip/core/client/DisplayRotation;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper.
					// GetObject reuses an existing peer for the same Java object when there is
					// one.
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate cb_getRotationDegrees;
#pragma warning disable 0169
		static Delegate GetGetRotationDegreesHandler ()
		{
			if (cb_getRotationDegrees == null)
				cb_getRotationDegrees = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationDegrees);
			return cb_getRotationDegrees;
		}

		static int n_GetRotationDegrees (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RotationDegrees;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read with its own Java call, separately from Rotation; this class does not derive one
		/// from the other.
		/// </summary>
		public virtual unsafe int RotationDegrees {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPClientApiDisplayTopology']/method[@name='getRotationDegrees' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRotationDegrees", "()I", "GetGetRotationDegreesHandler")]
			get {
				const string __id = "getRotationDegrees.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Width;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like Height, this is a new JNI call on every read.
		/// </summary>
		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPClientApiDisplayTopology']/method[@name='getWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getX;
#pragma warning disable 0169
		static Delegate GetGetXHandler ()
		{
			if (cb_getX == null)
				cb_getX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetX);
			return cb_getX;
		}

		/// <summary>
		/// Calls the GetX method rather than a property, because getX is bound here as a method.
		/// </summary>
		static int n_GetX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetX ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so a managed subclass can override it, and Java callers reach that override
		/// through n_GetX.
		/// </summary>
		[global::Android.Runtime.Register ("getX", "()I", "GetGetXHandler")]
		public virtual unsafe int GetX ()
		{
			const string __id = "getX.()I";
			try {
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_getY;
#pragma warning disable 0169
		static Delegate GetGetYHandler ()
		{
			if (cb_getY == null)
				cb_getY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetY);
			return cb_getY;
		}

		static int n_GetY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetY ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Mirrors GetX for the vertical position, through getY()I.
		/// </summary>
		[global::Android.Runtime.Register ("getY", "()I", "GetGetYHandler")]
		public virtual unsafe int GetY ()
		{
			const string __id = "getY.()I";
			try {
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

	}
}
