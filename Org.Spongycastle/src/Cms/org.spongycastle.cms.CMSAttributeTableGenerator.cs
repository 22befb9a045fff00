/*
 * Bridges org.spongycastle.cms.CMSAttributeTableGenerator between managed code and Java; its
 * single method maps a java.util.Map of parameters to an AttributeTable. For the outgoing call, a
 * managed IDictionary becomes a Java map local reference that is released afterwards. For incoming
 * calls, JavaDictionary turns the Java map into an IDictionary for the managed implementation.
 * Handle checking, the lifetime of the class reference and the lazy method ID lookup follow the
 * same steps as the invokers above.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='CMSAttributeTableGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSAttributeTableGenerator", "", "Org.Spongycastle.Cms.ICMSAttributeTableGeneratorInvoker")]
	public interface ICMSAttributeTableGenerator : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='CMSAttributeTableGenerator']/method[@name='getAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[global::Android.Runtime.Register ("getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetAttributes_Ljava_util_Map_Handler:Org.Spongycastle.Cms.ICMSAttributeTableGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Asn1.Cms.AttributeTable? GetAttributes (System.Collections.IDictionary? p0);

	}

	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSAttributeTableGenerator", DoNotGenerateAcw=true)]
	internal class ICMSAttributeTableGeneratorInvoker : global::Java.Lang.Object, ICMSAttributeTableGenerator {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSAttributeTableGenerator", typeof (ICMSAttributeTableGeneratorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static ICMSAttributeTableGenerator? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICMSAttributeTableGenerator> (handle, transfer);
		}

		/// <summary>
		/// Returns a new local reference, so the base always owns its own reference and the
		/// caller's transfer argument is not applied. A failing check names the managed wrapper
		/// type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new global::System.ArgumentException ("Unable to convert instance of type '" + global::Java.Lang.Object.GetObject<Java.Lang.Object> (handle, JniHandleOwnership.DoNotTransfer)!.GetType ().FullName + "' to interface type 'org.spongycastle.cms.CMSAttributeTableGenerator'. The type passed in must derive from or implement 'org.spongycastle.cms.CMSAttributeTableGenerator'.");
			return JNIEnv.NewLocalRef (handle);
		}

		/// <summary>
		/// Deletes the class global reference and zeroes it before the base disposes the object, so
		/// a second call does nothing here.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICMSAttributeTableGeneratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), JniHandleOwnership.TransferLocalRef)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Java calling getAttributes. JavaDictionary turns the incoming map handle into an
		/// IDictionary without taking ownership. The resulting table, which may be null, goes back
		/// to Java as a handle.
		/// </summary>
		static IntPtr ICMSAttributeTableGeneratorInvoker_GetAttributes_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator> (native__this, JniHandleOwnership.DoNotTransfer)!;
			System.Collections.IDictionary? p0 = (System.Collections.IDictionary?) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.GetAttributes (p0);
			return global::Java.Lang.Object.GetHandle (__ret, JniHandleOwnership.DoNotTransfer);
		}

		static Delegate? cb_getAttributes_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// PPL_L shape: environment, target, one reference argument and a reference result.
		/// </summary>
		static Delegate GetGetAttributes_Ljava_util_Map_Handler ()
		{
			if (cb_getAttributes_Ljava_util_Map_ == null)
				cb_getAttributes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) ICMSAttributeTableGeneratorInvoker_GetAttributes_Ljava_util_Map_);
			return cb_getAttributes_Ljava_util_Map_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first GetAttributes call looks up the method on class_ref.
		/// </summary>
		IntPtr id_getAttributes_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='CMSAttributeTableGenerator']/method[@name='getAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[global::Android.Runtime.Register ("getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetAttributes_Ljava_util_Map_Handler:Org.Spongycastle.Cms.ICMSAttributeTableGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		public unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable? GetAttributes (System.Collections.IDictionary? p0)
		{
			if (id_getAttributes_Ljava_util_Map_ == IntPtr.Zero)
				id_getAttributes_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;");
			// Converts p0 to a Java map local reference. The finally block deletes it even if the
			// Java call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAttributes_Ljava_util_Map_, __args);
				// There is no null-forgiving mark here, so a null return from Java stays null, as
				// the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
