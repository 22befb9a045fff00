/*
 * Wraps the Java enum SessionStatDataType so managed code can name its seven statistic kinds, turn
 * one into its integer code, and look constants up by name or list them all. Each constant
 * property reads the matching Java static field through _members and wraps the returned local
 * reference. ToInt, ValueOf and Values forward to Java methods through the same table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='SessionStatDataType']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/SessionStatDataType", DoNotGenerateAcw=true)]
	public sealed class SessionStatDataType : global::Java.Lang.Enum {

		/// <summary>
		/// Reads FIRST_IMAGE_DATA_MS from Java on each access. The field string pairs the constant
		/// name with the enum's JNI type signature, and both parts must match Java exactly or the
		/// lookup fails.
		/// </summary>
		[Register ("FIRST_IMAGE_DATA_MS")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType FirstImageDataMs {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("FIRST_IMAGE_DATA_MS.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("PACKETS_LOST")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType PacketsLost {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("PACKETS_LOST.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("PACKETS_RECEIVED")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType PacketsReceived {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("PACKETS_RECEIVED.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RTT_MS")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType RttMs {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("RTT_MS.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SESSION_ESTABLISHMENT_MS")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType SessionEstablishmentMs {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("SESSION_ESTABLISHMENT_MS.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SESSION_RESUMED")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType SessionResumed {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("SESSION_RESUMED.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SESSION_RESUME_FAILED")]
		public static global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType SessionResumeFailed {
			get { return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (_members.StaticFields.GetObjectValue ("SESSION_RESUME_FAILED.Lcom/valrolio/pcoip/core/client/SessionStatDataType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
		/// <summary>
		/// Declared after the constant properties but set during type initialization, so it is
		/// ready before any of them reads a field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/SessionStatDataType", typeof (SessionStatDataType));

		/// <summary>
		/// JNI handle of the Java enum class; new hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-class calls this class's table instead of the base type's.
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
		/// Only the runtime creates instances, when it wraps a Java constant; there is no public
		/// way to make a new one.
		/// </summary>
		internal SessionStatDataType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='SessionStatDataType']/method[@name='toInt' and count(parameter)=0]"
		[Register ("toInt", "()I", "")]
		public unsafe int ToInt ()
		{
			// Key name.signature: toInt takes no arguments and returns a Java int.
			const string __id = "toInt.()I";
			try {
				// Calls toInt on the Java constant and returns its code unchanged. Because the
				// enum is sealed, dispatch is always virtual.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='SessionStatDataType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/SessionStatDataType;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/SessionStatDataType;";
			// New Java string for the lookup. Names use the Java constant spellings such as
			// "RTT_MS", not the managed names such as "RttMs", and an unknown name makes Java's
			// valueOf throw a managed-visible exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string's local reference whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='SessionStatDataType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/valrolio/pcoip/core/client/SessionStatDataType;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType[] Values ()
		{
			const string __id = "values.()[Lcom/valrolio/pcoip/core/client/SessionStatDataType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java array returned by values into a managed array in the Java
				// declaration order, and takes over and frees the array reference.
				return (global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType));
			} finally {
			}
		}
	}
}
