/*
 * Exposes the static methods of the Java class org.spongycastle.math.raw.Mod to C# over JNI. Each
 * array-taking method copies every managed int[] into a new Java array and invokes the Java method
 * by name and JNI signature. Its finally block then copies each Java array back into the caller's
 * array and frees the local reference, so anything Java wrote into an argument shows up in managed
 * memory. Every call shares the static _members table. ModInvoker is a concrete type for wrapping
 * Java references to the abstract Mod.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Math.Raw
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']"
	[Register ("org/spongycastle/math/raw/Mod", DoNotGenerateAcw=true)]
	public abstract class Mod : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Keyed by the Java class name, this table resolves and caches the static and instance
		/// method IDs used by every call in the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/raw/Mod", typeof (Mod));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members give the Java.Lang.Object base this binding's own class and type,
		/// so it can tell the binding apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java reference, where transfer says whether this object takes
		/// over the JNI handle.
		/// </summary>
		protected Mod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']/constructor[@name='Mod' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Mod () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists for this object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() is passed so that a managed subclass gets a matching Java peer. The handle
			// must be set before FinishCreateInstance runs the "()V" constructor, and
			// TransferLocalRef hands the local reference over to this object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']/method[@name='add' and count(parameter)=4 and parameter[1][@type='int[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]'] and parameter[4][@type='int[]']]"
		[Register ("add", "([I[I[I[I)V", "")]
		public static unsafe void Add (int[] p, int[] x, int[] y, int[] z)
		{
			// Each non-null argument is copied into a fresh Java int[]. Java sees these copies,
			// not the managed arrays.
			IntPtr native_p = JNIEnv.NewArray (p);
			IntPtr native_x = JNIEnv.NewArray (x);
			IntPtr native_y = JNIEnv.NewArray (y);
			IntPtr native_z = JNIEnv.NewArray (z);
			try {
				// Argument slots follow the signature's order p, x, y, z, so they must not be
				// reordered.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p);
				__args [1] = new JniArgumentValue (native_x);
				__args [2] = new JniArgumentValue (native_y);
				__args [3] = new JniArgumentValue (native_z);
				// The key pairs the method name with its JNI signature, selecting the add overload
				// that takes four int arrays.
				_members.StaticMethods.InvokeVoidMethod ("add.([I[I[I[I)V", __args);
			} finally {
				// This runs even if Java throws. All four arrays are copied back, not only z, so
				// any argument Java changed is updated. Null arguments are skipped because nothing
				// was created for them.
				if (p != null) {
					JNIEnv.CopyArray (native_p, p);
					JNIEnv.DeleteLocalRef (native_p);
				}
				if (x != null) {
					JNIEnv.CopyArray (native_x, x);
					JNIEnv.DeleteLocalRef (native_x);
				}
				if (y != null) {
					JNIEnv.CopyArray (native_y, y);
					JNIEnv.DeleteLocalRef (native_y);
				}
				if (z != null) {
					JNIEnv.CopyArray (native_z, z);
					JNIEnv.DeleteLocalRef (native_z);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']/method[@name='inverse32' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("inverse32", "(I)I", "")]
		public static unsafe int Inverse32 (int d)
		{
			const string __id = "inverse32.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (d);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']/method[@name='invert' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]']]"
		[Register ("invert", "([I[I[I)V", "")]
		public static unsafe void Invert (int[] p, int[] x, int[] z)
		{
			// Uses the same copy-in, invoke, copy-back pattern as Add, with three arrays in the
			// order p, x, z.
			IntPtr native_p = JNIEnv.NewArray (p);
			IntPtr native_x = JNIEnv.NewArray (x);
			IntPtr native_z = JNIEnv.NewArray (z);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p);
				__args [1] = new JniArgumentValue (native_x);
				__args [2] = new JniArgumentValue (native_z);
				_members.StaticMethods.InvokeVoidMethod ("invert.([I[I[I)V", __args);
			} finally {
				if (p != null) {
					JNIEnv.CopyArray (native_p, p);
					JNIEnv.DeleteLocalRef (native_p);
				}
				if (x != null) {
					JNIEnv.CopyArray (native_x, x);
					JNIEnv.DeleteLocalRef (native_x);
				}
				if (z != null) {
					JNIEnv.CopyArray (native_z, z);
					JNIEnv.DeleteLocalRef (native_z);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']/method[@name='random' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("random", "([I)[I", "")]
		public static unsafe int[] Random (int[] p)
		{
			IntPtr native_p = JNIEnv.NewArray (p);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p);
				// The result comes back as a JNI object reference to a Java int[]. GetArray builds
				// a new managed int[] from it, and TransferLocalRef lets that call free the
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("random.([I)[I", __args);
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				// p is copied back as well, so any change Java makes to it is visible to the
				// caller.
				if (p != null) {
					JNIEnv.CopyArray (native_p, p);
					JNIEnv.DeleteLocalRef (native_p);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']/method[@name='subtract' and count(parameter)=4 and parameter[1][@type='int[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]'] and parameter[4][@type='int[]']]"
		[Register ("subtract", "([I[I[I[I)V", "")]
		public static unsafe void Subtract (int[] p, int[] x, int[] y, int[] z)
		{
			// Follows Add step for step; only the Java method name in the key differs.
			IntPtr native_p = JNIEnv.NewArray (p);
			IntPtr native_x = JNIEnv.NewArray (x);
			IntPtr native_y = JNIEnv.NewArray (y);
			IntPtr native_z = JNIEnv.NewArray (z);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p);
				__args [1] = new JniArgumentValue (native_x);
				__args [2] = new JniArgumentValue (native_y);
				__args [3] = new JniArgumentValue (native_z);
				_members.StaticMethods.InvokeVoidMethod ("subtract.([I[I[I[I)V", __args);
			} finally {
				if (p != null) {
					JNIEnv.CopyArray (native_p, p);
					JNIEnv.DeleteLocalRef (native_p);
				}
				if (x != null) {
					JNIEnv.CopyArray (native_x, x);
					JNIEnv.DeleteLocalRef (native_x);
				}
				if (y != null) {
					JNIEnv.CopyArray (native_y, y);
					JNIEnv.DeleteLocalRef (native_y);
				}
				if (z != null) {
					JNIEnv.CopyArray (native_z, z);
					JNIEnv.DeleteLocalRef (native_z);
				}
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Mod']"
	[global::Android.Runtime.Register ("org/spongycastle/math/raw/Mod", DoNotGenerateAcw=true)]
	internal class ModInvoker : Mod {

		public ModInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Unlike Mod's table, this one records ModInvoker as the managed peer type for the same
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/raw/Mod", typeof (ModInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
