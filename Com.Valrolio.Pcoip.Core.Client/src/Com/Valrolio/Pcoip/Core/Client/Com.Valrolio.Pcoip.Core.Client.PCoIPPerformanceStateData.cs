/*
 * Lets managed code read a Java object's three performance summaries and work with the Java enum
 * they return, all through JNI. Each summary getter calls the Java getter virtually through the
 * shared _members table and wraps the returned local reference as a managed PerformanceStatus. The
 * n_ methods work the other way. When Java calls a getter on an object whose managed class
 * overrides the property, the delegate built and cached by the matching Get...Handler method
 * routes the call to the override and hands the result back as a JNI handle. PerformanceStatus
 * reads its constants from Java static fields and forwards From, ValueOf and Values to the Java
 * enum's static methods, keeping no state but its own _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPPerformanceStateData", DoNotGenerateAcw=true)]
	public class PCoIPPerformanceStateData : global::Java.Lang.Object {
		/// <summary>
		/// Per-class table of JNI members, keyed by this Java class name. Every method, field and
		/// class-handle lookup in this class goes through it, and it caches the IDs it resolves, so
		/// the name must match the Java class exactly or each lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/PCoIPPerformanceStateData", typeof (PCoIPPerformanceStateData));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members; new hides the base class member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object this class's table, so members it invokes are
			// resolved against this Java class rather than the base one.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, marks this class as the boundary the runtime checks
			// when an instance's managed type is a subclass. Calls from such a subclass back into
			// base are dispatched non-virtually to this Java class's code, which keeps an override
			// that calls base from calling itself again.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type paired with ThresholdClass; both come from the same _members entry.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one, and transfer says whether the
		/// wrapper takes over and later releases the given reference. The runtime uses this path
		/// when it needs a managed peer for a returned handle.
		/// </summary>
		protected PCoIPPerformanceStateData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData']/method[@name='getPacketLossSummary' and count(parameter)=0]"
		public virtual unsafe global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus PacketLossSummary {
			// Binds the getter to the Java method getPacketLossSummary with that JNI signature.
			// The third argument names the handler the runtime uses to hook a managed override of
			// this property up to Java.
			[Register ("getPacketLossSummary", "()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;", "GetGetPacketLossSummaryHandler")]
			get {
				// Key of the form name.signature that _members uses to find and cache the method
				// ID; it must agree with the signature in the Register attribute above.
				const string __id = "getPacketLossSummary.()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;";
				try {
				// Virtual call, so an override of the Java getter in a Java subclass runs; the
				// result comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over and free that local reference, so
				// nothing here deletes it. A Java null yields a null wrapper even though the
				// property type is not marked nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData']/method[@name='getRttSummary' and count(parameter)=0]"
		public virtual unsafe global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus RttSummary {
			// Same binding pattern as PacketLossSummary, for the Java method getRttSummary.
			[Register ("getRttSummary", "()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;", "GetGetRttSummaryHandler")]
			get {
				const string __id = "getRttSummary.()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;";
				try {
				// Each read makes a fresh JNI call and nothing is kept on the managed side, so two
				// reads can return different statuses if the Java object changes in between.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData']/method[@name='getSummary' and count(parameter)=0]"
		public virtual unsafe global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus Summary {
			// Same pattern again for getSummary; its handler is GetGetSummaryHandler further down.
			[Register ("getSummary", "()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;", "GetGetSummaryHandler")]
			get {
				const string __id = "getSummary.()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;";
				try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Holds the callback delegate once built. Keeping it in a static field keeps it alive for
		/// as long as Java may call through the function pointer made from it.
		/// </summary>
		static Delegate? cb_getPacketLossSummary;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Register attribute on PacketLossSummary's getter; builds
		/// the delegate on first call and returns the same one after that.
		/// </summary>
		static Delegate GetGetPacketLossSummaryHandler ()
		{
			if (cb_getPacketLossSummary == null)
				cb_getPacketLossSummary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPacketLossSummary);
			return cb_getPacketLossSummary;
		}

		/// <summary>
		/// Entry point for Java calling getPacketLossSummary on an object backed by a managed
		/// subclass. It finds the existing wrapper for native__this, reads the property (running
		/// any managed override) and returns the result to Java as a handle.
		/// </summary>
		static IntPtr n_GetPacketLossSummary (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller and must stay valid
			// after this returns; the ! assumes a wrapper is found.
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference for Java to own; a null status
			// becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.PacketLossSummary);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getRttSummary, built and reused the same way as the packet-loss
		/// pair.
		/// </summary>
		static Delegate? cb_getRttSummary;
#pragma warning disable 0169
		static Delegate GetGetRttSummaryHandler ()
		{
			if (cb_getRttSummary == null)
				cb_getRttSummary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRttSummary);
			return cb_getRttSummary;
		}

		/// <summary>
		/// Java-to-managed entry for getRttSummary: reads RttSummary on the existing wrapper, so an
		/// override's answer reaches Java as a new local reference.
		/// </summary>
		static IntPtr n_GetRttSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RttSummary);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getSummary, built on first request by GetGetSummaryHandler.
		/// </summary>
		static Delegate? cb_getSummary;
#pragma warning disable 0169
		static Delegate GetGetSummaryHandler ()
		{
			if (cb_getSummary == null)
				cb_getSummary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSummary);
			return cb_getSummary;
		}

		/// <summary>
		/// Java-to-managed entry for getSummary, working like n_GetPacketLossSummary.
		/// </summary>
		static IntPtr n_GetSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Summary);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData.PerformanceStatus']"
		[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus", DoNotGenerateAcw=true)]
		public sealed class PerformanceStatus : global::Java.Lang.Enum {

			/// <summary>
			/// Each read fetches the DEAD static field from Java afresh and wraps the returned
			/// local reference; no wrapper is held between reads.
			/// </summary>
			[Register ("DEAD")]
			public static global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus Dead {
				get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (_members.StaticFields.GetObjectValue ("DEAD.Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// Same static-field read for DEGRADED. The field string must match the Java constant
			/// and its JNI type exactly, including case.
			/// </summary>
			[Register ("DEGRADED")]
			public static global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus Degraded {
				get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (_members.StaticFields.GetObjectValue ("DEGRADED.Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("GOOD")]
			public static global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus Good {
				get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (_members.StaticFields.GetObjectValue ("GOOD.Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("UNKNOWN")]
			public static global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus Unknown {
				get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <summary>
			/// Nested Java classes use $ in their JNI name. This static field is declared after the
			/// constant properties, but it is set when the type is initialized, before any of them
			/// can run.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus", typeof (PerformanceStatus));

			/// <summary>
			/// Class handle for the nested enum, separate from the outer class's class_ref.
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
			/// Internal, so instances come only from the runtime wrapping existing Java constants;
			/// managed callers cannot make new ones.
			/// </summary>
			internal PerformanceStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Integer code carried by the Java constant, read from its getValue method; From maps
			/// a code back to a constant.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData.PerformanceStatus']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
				try {
					// The type is sealed, so there are no managed subclasses to route around, and
					// the call is always dispatched virtually to the Java method.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData.PerformanceStatus']/method[@name='from' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("from", "(I)Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;", "")]
			public static unsafe global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus From (int value)
			{
				const string __id = "from.(I)Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;";
				try {
					// One-slot argument array on the stack; it only has to live for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Static call on the Java enum class, so no instance is needed.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The ! marks the result as non-null for the compiler only. What Java returns
					// for a code matching no constant is decided on the Java side.
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData.PerformanceStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;", "")]
			public static unsafe global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;";
				// Copies name into a new Java string local reference, and a null name becomes a
				// zero handle. The name must be the Java constant's spelling, such as "DEAD"
				// rather than "Dead". A name with no matching constant makes Java's valueOf throw,
				// which arrives here as a managed exception.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when valueOf throws, so the string's local reference is always
					// freed; local references are limited per native frame.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPPerformanceStateData.PerformanceStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;", "")]
			public static unsafe global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus[] Values ()
			{
				const string __id = "values.()[Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData$PerformanceStatus;";
				try {
					// Java's values returns a new array of every constant, in their declaration
					// order.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a managed array of wrappers and, with
					// TransferLocalRef, frees the array reference itself.
					return (global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData.PerformanceStatus));
				} finally {
				}
			}
		}
	}
}
