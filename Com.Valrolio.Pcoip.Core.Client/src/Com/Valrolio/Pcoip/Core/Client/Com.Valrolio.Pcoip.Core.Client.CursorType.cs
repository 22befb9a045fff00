/*
 * Exposes a Java enum of cursor types with the same JNI pattern as ConnectionState. The static
 * properties BmpAlpha and BmpColor read Java static fields, and GetValue, ValueOf and Values
 * forward to Java static methods, wrapping each returned reference with TransferLocalRef. Unlike
 * ConnectionState it has no ToInt, so no int conversion of a constant is available from C# here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	/// <java-name>com/valrolio/pcoip/core/client/CursorType</java-name>
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/CursorType", DoNotGenerateAcw=true)]
	public sealed class CursorType : global::Java.Lang.Enum {

		/// <java-name>BMP_ALPHA</java-name>
		[global::Android.Runtime.Register ("BMP_ALPHA")]
		public static global::Com.Valrolio.Pcoip.Core.Client.CursorType BmpAlpha {
			get {
				// Read through the field name BMP_ALPHA plus the CursorType descriptor. Renaming
				// the Java constant breaks this lookup at run time, not at compile time.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.CursorType> (_members.StaticFields.GetObjectValue ("BMP_ALPHA.Lcom/valrolio/pcoip/core/client/CursorType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>BMP_COLOR</java-name>
		[global::Android.Runtime.Register ("BMP_COLOR")]
		public static global::Com.Valrolio.Pcoip.Core.Client.CursorType BmpColor {
			get {
				// Does the same per-access JNI field read as BmpAlpha, so a result used in a loop
				// is cheaper to store once.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.CursorType> (_members.StaticFields.GetObjectValue ("BMP_COLOR.Lcom/valrolio/pcoip/core/client/CursorType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Keyed by this Java class name and by the managed CursorType type, which ThresholdType
		/// reports back through ManagedPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/CursorType", typeof (CursorType));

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
		/// Lets the runtime wrap a Java CursorType constant it received, taking over or sharing the
		/// reference as transfer says.
		/// </summary>
		internal CursorType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='CursorType']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getValue", "(I)Lcom/valrolio/pcoip/core/client/CursorType;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.CursorType GetValue (int type)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed as a Java int. The Java getValue decides which constant it
				// selects and what happens for an unknown value.
				__args [0] = new JniArgumentValue (type);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getValue.(I)Lcom/valrolio/pcoip/core/client/CursorType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.CursorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='CursorType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/CursorType;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.CursorType ValueOf (string name)
		{
			// A local Java string is made for the name and is deleted in finally, even if valueOf
			// throws for an unknown name.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/CursorType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.CursorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='CursorType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/valrolio/pcoip/core/client/CursorType;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.CursorType[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valrolio/pcoip/core/client/CursorType;", null);
				// Returns the constants in Java declaration order as a new managed array. The cast
				// holds because GetArray is given CursorType as the element type.
				return (global::Com.Valrolio.Pcoip.Core.Client.CursorType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Core.Client.CursorType));
			} finally {
			}
		}
	}
}
