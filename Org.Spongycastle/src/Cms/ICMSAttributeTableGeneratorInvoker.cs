/*
 * Wraps a Java object implementing CMSAttributeTableGenerator so managed code can call its
 * getAttributes method through JNI. The constructor checks the handle against the interface's
 * class, then keeps a global reference to the object's concrete class, which GetAttributes uses to
 * look up and cache the method ID. GetAttributes converts the dictionary to a Java map, calls the
 * method and wraps the returned handle as an AttributeTable. The static n_GetAttributes callback
 * serves the reverse direction, letting Java invoke a managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Spongycastle.Cms {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='CMSAttributeTableGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSAttributeTableGenerator", DoNotGenerateAcw=true)]
	internal class ICMSAttributeTableGeneratorInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator {

		/// <summary>
		/// Peer member table keyed by the Java interface name; java_class_ref reads its type
		/// reference.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSAttributeTableGenerator", typeof (ICMSAttributeTableGeneratorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new ICMSAttributeTableGenerator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject <ICMSAttributeTableGenerator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object is not an instance of the interface before the base
			// constructor takes it over.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.cms.CMSAttributeTableGenerator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference only if set and then zeroes it, so a repeated Dispose
			// does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICMSAttributeTableGeneratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so it is promoted to a global one that
			// survives across calls and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getAttributes_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetGetAttributes_Ljava_util_Map_Handler ()
		{
			// Builds the marshaling delegate on first request and reuses it afterwards.
			if (cb_getAttributes_Ljava_util_Map_ == null)
				cb_getAttributes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributes_Ljava_util_Map_);
			return cb_getAttributes_Ljava_util_Map_;
		}

		/// <summary>
		/// Java calls this: it resolves the managed target and the map without taking ownership of
		/// either handle, and returns the result as a new local reference.
		/// </summary>
		static IntPtr n_GetAttributes_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IDictionary p0 = (global::System.Collections.IDictionary)global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAttributes (p0));
		}
#pragma warning restore 0169

		IntPtr id_getAttributes_Ljava_util_Map_;
		public unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable GetAttributes (global::System.Collections.IDictionary p0)
		{
			// Resolves the method ID once per instance against the object's concrete class.
			if (id_getAttributes_Ljava_util_Map_ == IntPtr.Zero)
				id_getAttributes_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Org.Spongycastle.Asn1.Cms.AttributeTable __ret = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAttributes_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			// The converted map is a local reference owned here, so it is freed after the call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}

}
