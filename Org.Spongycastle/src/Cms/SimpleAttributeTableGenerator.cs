/*
 * Makes the Java class org/spongycastle/cms/SimpleAttributeTableGenerator usable from managed code
 * through JNI. It is built from an AttributeTable and answers GetAttributes for a map of
 * parameters. On each call the managed dictionary is turned into a temporary Java map that is
 * released afterwards. Java can reach a managed override of GetAttributes through the cached
 * delegate and the n_ callback.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SimpleAttributeTableGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/SimpleAttributeTableGenerator", DoNotGenerateAcw=true)]
	public class SimpleAttributeTableGenerator : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/SimpleAttributeTableGenerator", typeof (SimpleAttributeTableGenerator));

		/// <summary>
		/// String constants of the Java interface this class implements, available as compile-time
		/// constants. Each Register name ties the constant to its Java field, but the values are
		/// written here rather than read from Java at run time.
		/// </summary>
		public static class InterfaceConsts {

			[Register ("CONTENT_TYPE")]
			public const string ContentType = "contentType";

			[Register ("DIGEST")]
			public const string Digest = "digest";

			[Register ("DIGEST_ALGORITHM_IDENTIFIER")]
			public const string DigestAlgorithmIdentifier = "digestAlgID";

			[Register ("MAC_ALGORITHM_IDENTIFIER")]
			public const string MacAlgorithmIdentifier = "macAlgID";

			[Register ("SIGNATURE")]
			public const string Signature = "encryptedDigest";

			[Register ("SIGNATURE_ALGORITHM_IDENTIFIER")]
			public const string SignatureAlgorithmIdentifier = "signatureAlgID";
		}

		/// <summary>
		/// Raw JNI handle of this Java class, hiding the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected SimpleAttributeTableGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getAttributes_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetGetAttributes_Ljava_util_Map_Handler ()
		{
			if (cb_getAttributes_Ljava_util_Map_ == null)
				cb_getAttributes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributes_Ljava_util_Map_);
			return cb_getAttributes_Ljava_util_Map_;
		}

		/// <summary>
		/// Java's way into a managed override. The Java map is wrapped as an IDictionary without
		/// taking Java's reference. The resulting AttributeTable goes back as a new local
		/// reference, or as a null reference when the result is null.
		/// </summary>
		static IntPtr n_GetAttributes_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
		{
			global::Org.Spongycastle.Cms.SimpleAttributeTableGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SimpleAttributeTableGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IDictionary parameters = global::Android.Runtime.JavaDictionary.FromJniHandle (native_parameters, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAttributes (parameters));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SimpleAttributeTableGenerator']/method[@name='getAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetAttributes_Ljava_util_Map_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable GetAttributes (global::System.Collections.IDictionary parameters)
		{
			const string __id = "getAttributes.(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;";
			// Converts the managed dictionary into a Java map and returns a local reference to it,
			// which lives only until the finally block.
			IntPtr native_parameters = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (parameters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_parameters);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped before the finally block runs, and deleting the argument
				// reference there does not touch the returned table's reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_parameters);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SimpleAttributeTableGenerator']/constructor[@name='SimpleAttributeTableGenerator' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.cms.AttributeTable']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/cms/AttributeTable;)V", "")]
		public unsafe SimpleAttributeTableGenerator (global::Org.Spongycastle.Asn1.Cms.AttributeTable attributes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java object came first and only its managed peer is being
			// built, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null table goes to the Java constructor as a null reference.
			__args [0] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/AttributeTable;)V", GetType (), __args);
			// Binding the handle before FinishCreateInstance lets a Java constructor that calls
			// overridden methods reach this managed instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/AttributeTable;)V", this, __args);
		}
	}
}
