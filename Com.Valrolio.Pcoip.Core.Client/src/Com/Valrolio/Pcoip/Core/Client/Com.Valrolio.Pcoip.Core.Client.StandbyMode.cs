/*
 * Wraps a Java StandbyMode object built from an integer mode value and lets managed code ask which
 * parts are paused. The constructor creates the Java object unless the runtime already supplied
 * one, and GetValue asks Java for an instance for a given mode. The pause queries call Java
 * virtually through _members. The n_ methods and their cached delegates let Java reach managed
 * overrides of those queries in subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/StandbyMode", DoNotGenerateAcw=true)]
	public class StandbyMode : global::Java.Lang.Object {
		/// <summary>
		/// Table of JNI members for this class; the constructor and every query resolve their Java
		/// method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/StandbyMode", typeof (StandbyMode));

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
		/// Wraps an existing Java object, and transfer states whether the wrapper takes over the
		/// reference. The runtime uses it when a returned handle, such as GetValue's result, needs
		/// a managed peer.
		/// </summary>
		protected StandbyMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']/constructor[@name='StandbyMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe StandbyMode (int modeValue) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime is building this wrapper for a Java object
			// that already exists; making a second Java object then would leave the first without
			// its peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Holds the single int argument, modeValue, for the Java (I)V constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (modeValue);
				// Allocates the Java object. Passing GetType() means a managed subclass gets an
				// instance of its own Java counterpart class, not plain StandbyMode.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
				// The wrapper must own the handle before the Java constructor runs, so that calls
				// made during construction into overridden members find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the (I)V constructor with the same argument; it has to come after
				// SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']/method[@name='isAudioPaused' and count(parameter)=0]"
		public virtual unsafe bool IsAudioPaused {
			// Binds to Java isAudioPaused; the third argument names the handler used to route Java
			// calls to a managed override.
			[Register ("isAudioPaused", "()Z", "GetIsAudioPausedHandler")]
			get {
				const string __id = "isAudioPaused.()Z";
				try {
				// Virtual call, so a Java subclass's isAudioPaused runs; the Java boolean is
				// returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']/method[@name='isImagingPaused' and count(parameter)=0]"
		public virtual unsafe bool IsImagingPaused {
			// Same binding pattern for isImagingPaused, with GetIsImagingPausedHandler as its
			// handler.
			[Register ("isImagingPaused", "()Z", "GetIsImagingPausedHandler")]
			get {
				const string __id = "isImagingPaused.()Z";
				try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Cached callback delegate, kept in a static field so it stays alive while Java holds the
		/// function pointer built from it.
		/// </summary>
		static Delegate? cb_isAudioPaused;
#pragma warning disable 0169
		static Delegate GetIsAudioPausedHandler ()
		{
			// Built on the first request and reused after that.
			if (cb_isAudioPaused == null)
				cb_isAudioPaused = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAudioPaused);
			return cb_isAudioPaused;
		}

		/// <summary>
		/// Java-to-managed entry for isAudioPaused. It finds the existing wrapper without taking
		/// over the caller's reference and returns the property, running any managed override.
		/// </summary>
		static bool n_IsAudioPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.StandbyMode __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.StandbyMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAudioPaused;
		}
#pragma warning restore 0169

		static Delegate? cb_isImagingPaused;
#pragma warning disable 0169
		static Delegate GetIsImagingPausedHandler ()
		{
			if (cb_isImagingPaused == null)
				cb_isImagingPaused = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsImagingPaused);
			return cb_isImagingPaused;
		}

		/// <summary>
		/// Same routing for isImagingPaused.
		/// </summary>
		static bool n_IsImagingPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.StandbyMode __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.StandbyMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsImagingPaused;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Delegate cache and handler for areAllModulesPaused. The Register attribute below names
		/// them by string, so their place in the file does not matter.
		/// </summary>
		static Delegate? cb_areAllModulesPaused;
#pragma warning disable 0169
		static Delegate GetAreAllModulesPausedHandler ()
		{
			if (cb_areAllModulesPaused == null)
				cb_areAllModulesPaused = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_AreAllModulesPaused);
			return cb_areAllModulesPaused;
		}

		/// <summary>
		/// Calls AreAllModulesPaused on the wrapper, so an override's answer goes back to Java.
		/// </summary>
		static bool n_AreAllModulesPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.StandbyMode __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.StandbyMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AreAllModulesPaused ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']/method[@name='areAllModulesPaused' and count(parameter)=0]"
		[Register ("areAllModulesPaused", "()Z", "GetAreAllModulesPausedHandler")]
		public virtual unsafe bool AreAllModulesPaused ()
		{
			const string __id = "areAllModulesPaused.()Z";
			try {
				// Each call asks the Java object afresh; no answer is kept on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		
		static Delegate? cb_areAllModulesResumed;
#pragma warning disable 0169
		static Delegate GetAreAllModulesResumedHandler ()
		{
			if (cb_areAllModulesResumed == null)
				cb_areAllModulesResumed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_AreAllModulesResumed);
			return cb_areAllModulesResumed;
		}

		/// <summary>
		/// Java-to-managed entry for areAllModulesResumed, built the same way as the paused one.
		/// </summary>
		static bool n_AreAllModulesResumed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.StandbyMode __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.StandbyMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AreAllModulesResumed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']/method[@name='areAllModulesResumed' and count(parameter)=0]"
		[Register ("areAllModulesResumed", "()Z", "GetAreAllModulesResumedHandler")]
		public virtual unsafe bool AreAllModulesResumed ()
		{
			const string __id = "areAllModulesResumed.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='StandbyMode']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getValue", "(I)Lcom/valrolio/pcoip/core/client/StandbyMode;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.StandbyMode GetValue (int modeValue)
		{
			// Unlike the constructor, this leaves it to the Java static getValue to produce the
			// instance for modeValue; whether it reuses one is decided on the Java side.
			const string __id = "getValue.(I)Lcom/valrolio/pcoip/core/client/StandbyMode;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (modeValue);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes over the returned local reference. The ! asserts non-null for
				// the compiler only, so a Java null would still come back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.StandbyMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}
}
