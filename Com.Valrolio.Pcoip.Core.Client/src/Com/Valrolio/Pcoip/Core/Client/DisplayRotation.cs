/*
 * Makes the Java DisplayRotation enum usable from C# through JNI. Four static properties each read
 * one constant (DISPLAY_ROT_0, _90, _180 and _270) from the Java class's static fields, and the
 * methods forward to Java's getValue, toDegrees, valueOf and values. Every call resolves through
 * the shared _members table keyed by the JNI class name, and every returned local reference is
 * wrapped and taken over through TransferLocalRef. Mapping between degree numbers and constants
 * happens only in Java: GetValue goes from an int to a constant, ToDegrees goes back, and ValueOf
 * and Values work by name and on the whole set.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace Com.Valrolio.Pcoip.Core.Client
{
	/// <summary>
	/// Sealed and marked DoNotGenerateAcw, so it only wraps the existing Java enum and no Java-side
	/// wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/DisplayRotation", DoNotGenerateAcw=true)]
	public sealed class DisplayRotation : global::Java.Lang.Enum
	{

			/// <summary>
			/// Managed names drop the underscores, so DISPLAY_ROT_0 becomes DisplayRot0. The
			/// properties are ordered by name, which puts 180 and 270 before 90.
			/// </summary>
			[global::Android.Runtime.Register ("DISPLAY_ROT_0")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation DisplayRot0 {
				get {
					// Reads the static field through its "name.descriptor" key and wraps the local
					// reference. Nothing is stored, so each read goes to Java again.
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (_members.StaticFields.GetObjectValue ("DISPLAY_ROT_0.Lcom/valrolio/pcoip/core/client/DisplayRotation;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DISPLAY_ROT_180")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation DisplayRot180 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (_members.StaticFields.GetObjectValue ("DISPLAY_ROT_180.Lcom/valrolio/pcoip/core/client/DisplayRotation;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DISPLAY_ROT_270")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation DisplayRot270 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (_members.StaticFields.GetObjectValue ("DISPLAY_ROT_270.Lcom/valrolio/pcoip/core/client/DisplayRotation;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DISPLAY_ROT_90")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation DisplayRot90 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (_members.StaticFields.GetObjectValue ("DISPLAY_ROT_90.Lcom/valrolio/pcoip/core/client/DisplayRotation;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		/// <summary>
		/// Hides the base class_ref with this class's JNI handle, which is the same value
		/// ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "1) This should never happen as we're instantiating existing concrete type. 2) This is how JNI works. We have to instantiate type we don't know about. Alternative is to not support these Java types at all which equals to not allowing Java apps calls from native code and for this same reason we can't apply annotation DynamicallyAccessedMembers to ThresholdType because the type is also returned from native code.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "1) This should never happen as we're instantiating existing concrete type. 2) This is how JNI works. We have to instantiate type we don't know about. Alternative is to not support these Java types at all which equals to not allowing Java apps calls from native code and for this same reason we can't apply annotation DynamicallyAccessedMembers to ThresholdType because the type is also returned from native code.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "1) This should never happen as we're instantiating existing concrete type. 2) This is how JNI works. We have to instantiate type we don't know about. Alternative is to not support these Java types at all which equals to not allowing Java apps calls from native code and for this same reason we can't apply annotation DynamicallyAccessedMembers to ThresholdType because the type is also returned from native code.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal and empty: values come only from wrapping Java references according to
		/// transfer, such as through GetObject in the members here.
		/// </summary>
		internal DisplayRotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every field read and method call here resolves through this table. It is initialised
		/// once, before any static member of the class runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/DisplayRotation", typeof (DisplayRotation));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisplayRotation']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getValue", "(I)Lcom/valrolio/pcoip/core/client/DisplayRotation;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		public static unsafe DisplayRotation GetValue (int degrees)
		{
			// The signature "(I)L...;" means a static method taking one int and returning a
			// DisplayRotation reference.
			const string __id = "getValue.(I)Lcom/valrolio/pcoip/core/client/DisplayRotation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed through unchanged, and the shown code does no range check. For
				// example, 45 reaches Java as is, and only the Java method decides which degree
				// values map to a constant.
				__args [0] = new JniArgumentValue (degrees);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A null Java result is a zero handle, which GetObject returns as null instead of
				// throwing here.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisplayRotation']/method[@name='toDegrees' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		[Register ("toDegrees", "()I", "")]
		public unsafe int ToDegrees ()
		{
			const string __id = "toDegrees.()I";
			try {

				// Calls toDegrees ("()I": no arguments, int result) on this Java object, so the
				// degree number for each constant comes from the Java enum.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisplayRotation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/DisplayRotation;", "")]
		public static unsafe DisplayRotation ValueOf (string name)
		{
			// Created before the try, so the finally deletes only a reference that exists. No
			// wrapper owns this handle, so it has to be freed here.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/DisplayRotation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf is exact and case-sensitive. "DISPLAY_ROT_90" finds the constant,
				// while the managed name "DisplayRot90" matches nothing and Java throws
				// IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the name's local reference on both success and a Java exception, so
				// repeated calls do not pile up references in the JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisplayRotation']/method[@name='values' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		[Register ("values", "()[Lcom/valrolio/pcoip/core/client/DisplayRotation;", "")]
		public static unsafe DisplayRotation[] Values ()
		{
			const string __id = "values.()[Lcom/valrolio/pcoip/core/client/DisplayRotation;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed DisplayRotation[] from the returned Java array, using
				// the element type given, and TransferLocalRef lets it release the array
				// reference. The cast is needed because GetArray returns System.Array.
				return (global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation));
			} finally {
			}
		}
	}
}
