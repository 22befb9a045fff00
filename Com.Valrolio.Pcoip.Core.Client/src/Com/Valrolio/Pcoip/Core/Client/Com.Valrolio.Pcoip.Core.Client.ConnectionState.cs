/*
 * Exposes a Java enum of connection states to C#. Each static property reads the matching Java
 * static field through the shared _members table and wraps the result. GetValue, ToInt, ValueOf
 * and Values forward to the Java methods of the same names. Every call crosses JNI, and each
 * returned Java reference is handed over with TransferLocalRef, so the local reference is released
 * once it is wrapped. The mapping between ints, names and constants is done by the Java methods,
 * and this class only marshals arguments and results.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	/// <java-name>com/valrolio/pcoip/core/client/ConnectionState</java-name>
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/ConnectionState", DoNotGenerateAcw=true)]
	public sealed class ConnectionState : global::Java.Lang.Enum {

		/// <java-name>CONGESTED</java-name>
		[global::Android.Runtime.Register ("CONGESTED")]
		public static global::Com.Valrolio.Pcoip.Core.Client.ConnectionState Congested {
			get {
				// The string is the Java field name, a dot, then its JNI type descriptor. The
				// field is read again on every access, so callers that poll often may want to keep
				// the result.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.ConnectionState> (_members.StaticFields.GetObjectValue ("CONGESTED.Lcom/valrolio/pcoip/core/client/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>CONNECTED</java-name>
		[global::Android.Runtime.Register ("CONNECTED")]
		public static global::Com.Valrolio.Pcoip.Core.Client.ConnectionState Connected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.ConnectionState> (_members.StaticFields.GetObjectValue ("CONNECTED.Lcom/valrolio/pcoip/core/client/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>RECONNECTING</java-name>
		[global::Android.Runtime.Register ("RECONNECTING")]
		public static global::Com.Valrolio.Pcoip.Core.Client.ConnectionState Reconnecting {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.ConnectionState> (_members.StaticFields.GetObjectValue ("RECONNECTING.Lcom/valrolio/pcoip/core/client/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>UNCONNECTED</java-name>
		[global::Android.Runtime.Register ("UNCONNECTED")]
		public static global::Com.Valrolio.Pcoip.Core.Client.ConnectionState Unconnected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.ConnectionState> (_members.StaticFields.GetObjectValue ("UNCONNECTED.Lcom/valrolio/pcoip/core/client/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Although it is declared after the properties, this static readonly initializer runs
		/// before any static member above first reads _members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/ConnectionState", typeof (ConnectionState));

		internal static IntPtr class_ref {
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
		/// Called when the runtime wraps an existing Java constant; there is no public constructor
		/// because enum constants come only from the Java side.
		/// </summary>
		internal ConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='ConnectionState']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getValue", "(I)Lcom/valrolio/pcoip/core/client/ConnectionState;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.ConnectionState GetValue (int state)
		{
			try {
				// Holds one JniArgumentValue per Java parameter; it is allocated on the stack and
				// is valid only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (state);
				// The method is looked up by name plus its JNI signature, taking an int and
				// returning the enum type. For example, GetValue(2) passes 2 as a Java int and
				// wraps whatever constant the Java method returns.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getValue.(I)Lcom/valrolio/pcoip/core/client/ConnectionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='ConnectionState']/method[@name='toInt' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toInt", "()I", "")]
		public unsafe int ToInt ()
		{
			try {
				// A virtual JNI call dispatches to the Java object's own toInt, and the int comes
				// back without any wrapping.
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("toInt.()I", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='ConnectionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/ConnectionState;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.ConnectionState ValueOf (string name)
		{
			// The C# string becomes a Java string local reference. The finally block deletes it
			// whether valueOf returns or throws, so repeated calls do not leak local references.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf matches the exact Java constant name, such as "CONNECTED",
				// and not the C# property name Connected.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/ConnectionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='ConnectionState']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/valrolio/pcoip/core/client/ConnectionState;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.ConnectionState[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valrolio/pcoip/core/client/ConnectionState;", null);
				// JNIEnv.GetArray builds a managed array of wrappers from the Java array and frees
				// the array's local reference.
				return (global::Com.Valrolio.Pcoip.Core.Client.ConnectionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Core.Client.ConnectionState));
			} finally {
			}
		}
	}
}
