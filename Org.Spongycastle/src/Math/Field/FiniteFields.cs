/*
 * Gives managed code access to a Java factory class for finite fields over JNI. Each static method
 * packs its argument into a JNI argument slot and calls the Java static method through the shared
 * `_members` table, using a "name.signature" key. It then wraps the returned local reference as a
 * managed interface, taking ownership of that reference. `FiniteFieldsInvoker` gives this abstract
 * type a concrete class that can wrap an existing Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Math;

namespace Org.Spongycastle.Math.Field
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.field']/class[@name='FiniteFields']"
	[Register ("org/spongycastle/math/field/FiniteFields", DoNotGenerateAcw=true)]
	public abstract class FiniteFields : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the member table that every instance and static
		/// call shares.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; `transfer` says whether this wrapper takes over the
		/// reference or only borrows it.
		/// </summary>
		protected FiniteFields (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name here must match the `Register` attribute, or method lookups resolve
		/// against the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/math/field/FiniteFields", typeof (FiniteFields));

		[Register (".ctor", "()V", "")]
		public unsafe FiniteFields () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the object is already bound to a Java instance. Allocating
			// another one here would leave that instance unreferenced.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds this object to the newly allocated Java instance and takes ownership of its
			// local reference before `FinishCreateInstance` completes construction with the same
			// "()V" signature.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/class[@name='FiniteFields']/method[@name='getBinaryExtensionField' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("getBinaryExtensionField", "([I)Lorg/spongycastle/math/field/PolynomialExtensionField;", "")]
		public unsafe static global::Org.Spongycastle.Math.Field.IPolynomialExtensionField GetBinaryExtensionField (int[] exponents)
		{
			// Copies the managed array into a new Java int array, because JNI cannot pass a
			// managed array directly.
			IntPtr native_exponents = global::Android.Runtime.JNIEnv.NewArray (exponents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_exponents);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBinaryExtensionField.([I)Lorg/spongycastle/math/field/PolynomialExtensionField;", __args);
				// The returned local reference is handed to the wrapper, so no separate delete is
				// needed on this path.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Math.Field.IPolynomialExtensionField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back lets changes the Java method made to the array reach the caller's
				// array. The delete then frees the local reference even if the call threw.
				if (exponents != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_exponents, exponents);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_exponents);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/class[@name='FiniteFields']/method[@name='getPrimeField' and count(parameter)=1 and parameter[1][@type='java.math.BigInteger']]"
		[Register ("getPrimeField", "(Ljava/math/BigInteger;)Lorg/spongycastle/math/field/FiniteField;", "")]
		public unsafe static global::Org.Spongycastle.Math.Field.IFiniteField GetPrimeField (global::Java.Math.BigInteger characteristic)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null characteristic is sent to Java as a null reference (`IntPtr.Zero`), not
			// rejected on the managed side.
			__args [0] = new JniArgumentValue (((object) characteristic) == null ? IntPtr.Zero : ((global::Java.Lang.Object) (characteristic)).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getPrimeField.(Ljava/math/BigInteger;)Lorg/spongycastle/math/field/FiniteField;", __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Math.Field.IFiniteField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.field']/class[@name='FiniteFields']"
	[Register ("org/spongycastle/math/field/FiniteFields", DoNotGenerateAcw=true)]
	internal class FiniteFieldsInvoker : FiniteFields {

		/// <summary>
		/// Used to wrap Java objects whose runtime type has no managed subclass of its own.
		/// </summary>
		public FiniteFieldsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/field/FiniteFields", typeof (FiniteFieldsInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
