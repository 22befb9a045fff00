/*
 * Exposes the Java NameConstraints ASN.1 object, which holds a permitted and an excluded
 * GeneralSubtree array, to managed code through JNI. Managed calls look up Java methods by name
 * and signature in the shared _members cache and turn the returned local references into managed
 * arrays or wrappers. Calls arriving from Java go through the cached delegates and n_ methods,
 * which find the managed instance for a Java handle and run its virtual member, so a managed
 * subclass can override the getters and ToASN1Primitive. GetInstance passes any Java object to the
 * static Java getInstance and wraps what it returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Spongycastle.Asn1.X509 {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraints']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/NameConstraints", DoNotGenerateAcw=true)]
	public class NameConstraints : global::Org.Spongycastle.Asn1.ASN1Object {
		/// <summary>
		/// Per-class JNI member cache keyed by the Java class name; the signature strings used
		/// below must match the Java declarations exactly for lookup to succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/NameConstraints", typeof (NameConstraints));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this instance takes
		/// ownership of that reference.
		/// </summary>
		protected NameConstraints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraints']/constructor[@name='NameConstraints' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.GeneralSubtree[]'] and parameter[2][@type='org.spongycastle.asn1.x509.GeneralSubtree[]']]"
		[Register (".ctor", "([Lorg/spongycastle/asn1/x509/GeneralSubtree;[Lorg/spongycastle/asn1/x509/GeneralSubtree;)V", "")]
		public unsafe NameConstraints (Org.Spongycastle.Asn1.X509.GeneralSubtree[]? permitted, Org.Spongycastle.Asn1.X509.GeneralSubtree[]? excluded) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java peer exists, so no second Java object is built.
			if (Handle != IntPtr.Zero)
				return;


			// Each managed array is copied into a new Java array held by a local reference; both
			// references are released in the finally block.
			IntPtr native_permitted = global::Android.Runtime.JNIEnv.NewArray (permitted);
			IntPtr native_excluded = global::Android.Runtime.JNIEnv.NewArray (excluded);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_permitted);
				__args [1] = new JniArgumentValue (native_excluded);
				// StartCreateInstance allocates using this.GetType (), SetHandle binds the result
				// and takes over its local reference, and only then does FinishCreateInstance run
				// the Java constructor with both arrays, so callbacks during it can reach this
				// instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lorg/spongycastle/asn1/x509/GeneralSubtree;[Lorg/spongycastle/asn1/x509/GeneralSubtree;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lorg/spongycastle/asn1/x509/GeneralSubtree;[Lorg/spongycastle/asn1/x509/GeneralSubtree;)V", this, __args);
			} finally {
				// Copies the Java array contents back into the caller's array before freeing the
				// local reference, so changes the Java constructor made to the elements are
				// visible; a null argument is skipped for both steps.
				if (permitted != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_permitted, permitted);
					JNIEnv.DeleteLocalRef (native_permitted);
				}
				if (excluded != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_excluded, excluded);
					JNIEnv.DeleteLocalRef (native_excluded);
				}
			}
		}

		/// <summary>
		/// Delegate created on first use and then reused for every Java callback to
		/// getExcludedSubtrees.
		/// </summary>
		static Delegate? cb_getExcludedSubtrees;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetExcludedSubtrees; the runtime calls it to obtain
		/// the native entry point Java invokes.
		/// </summary>
		static Delegate GetGetExcludedSubtreesHandler ()
		{
			if (cb_getExcludedSubtrees == null)
				cb_getExcludedSubtrees = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetExcludedSubtrees);
			return cb_getExcludedSubtrees;
		}

		/// <summary>
		/// Java-to-managed path: resolves the managed object for the handle without taking
		/// ownership, calls the virtual getter so a managed override runs, and hands the result
		/// back as a new Java array.
		/// </summary>
		static IntPtr n_GetExcludedSubtrees (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.X509.NameConstraints __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NameConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetExcludedSubtrees ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraints']/method[@name='getExcludedSubtrees' and count(parameter)=0]"
		[Register ("getExcludedSubtrees", "()[Lorg/spongycastle/asn1/x509/GeneralSubtree;", "GetGetExcludedSubtreesHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.GeneralSubtree[] GetExcludedSubtrees ()
		{
			// The method id is the Java method name and its JNI signature joined by a dot.
			const string __id = "getExcludedSubtrees.()[Lorg/spongycastle/asn1/x509/GeneralSubtree;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed GeneralSubtree array from the Java result and, with
			// TransferLocalRef, releases the local reference.
			return (global::Org.Spongycastle.Asn1.X509.GeneralSubtree[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.X509.GeneralSubtree));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraints']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getInstance", "(Ljava/lang/Object;)Lorg/spongycastle/asn1/x509/NameConstraints;", "")]
		public unsafe static global::Org.Spongycastle.Asn1.X509.NameConstraints? GetInstance (global::Java.Lang.Object? obj)
		{
			const string __id = "getInstance.(Ljava/lang/Object;)Lorg/spongycastle/asn1/x509/NameConstraints;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches Java as a null reference.
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Returns the managed wrapper for the Java result, taking over its local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NameConstraints> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getPermittedSubtrees;
#pragma warning disable 0169
		static Delegate GetGetPermittedSubtreesHandler ()
		{
			// Same lazy caching as the excluded-subtree handler, here for getPermittedSubtrees.
			if (cb_getPermittedSubtrees == null)
				cb_getPermittedSubtrees = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetPermittedSubtrees);
			return cb_getPermittedSubtrees;
		}

		static IntPtr n_GetPermittedSubtrees (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.X509.NameConstraints __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NameConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed override's array into a new Java array for the caller on the
			// Java side.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetPermittedSubtrees ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraints']/method[@name='getPermittedSubtrees' and count(parameter)=0]"
		[Register ("getPermittedSubtrees", "()[Lorg/spongycastle/asn1/x509/GeneralSubtree;", "GetGetPermittedSubtreesHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.GeneralSubtree[] GetPermittedSubtrees ()
		{
			const string __id = "getPermittedSubtrees.()[Lorg/spongycastle/asn1/x509/GeneralSubtree;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Read the same way as GetExcludedSubtrees: array built from the result, local
			// reference released.
			return (global::Org.Spongycastle.Asn1.X509.GeneralSubtree[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.X509.GeneralSubtree));
		}

		static Delegate? cb_toASN1Primitive;
#pragma warning disable 0169
		static Delegate GetToASN1PrimitiveHandler ()
		{
			if (cb_toASN1Primitive == null)
				cb_toASN1Primitive = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_ToASN1Primitive);
			return cb_toASN1Primitive;
		}

		static IntPtr n_ToASN1Primitive (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.X509.NameConstraints __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NameConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the primitive as a local JNI reference handed to the Java caller.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ToASN1Primitive ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraints']/method[@name='toASN1Primitive' and count(parameter)=0]"
		[Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler")]
		public override unsafe global::Org.Spongycastle.Asn1.ASN1Primitive ToASN1Primitive ()
		{
			const string __id = "toASN1Primitive.()Lorg/spongycastle/asn1/ASN1Primitive;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned local reference into the managed ASN1Primitive wrapper and
			// takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
