/*
 * Wraps a Java object that builds attribute tables from a map of parameters, optionally starting
 * from an AttributeTable given at construction. GetAttributes and the protected
 * CreateStandardAttributeTable each convert a .NET dictionary into a Java map reference, invoke
 * the Java method through _members, wrap the returned object and free the map reference. The
 * static n_ callbacks do the reverse, so Java calls reach managed overrides; their delegates are
 * created on first request and cached. The constants in InterfaceConsts are plain strings
 * registered under Java field names.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms {
    [global::Android.Runtime.Register ("org/spongycastle/cms/DefaultSignedAttributeTableGenerator", DoNotGenerateAcw=true)]
    public class DefaultSignedAttributeTableGenerator : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator {
        /// <summary>
        /// String constants registered under the Java field names in their attributes; being C#
        /// const values, they are fixed when compiled and not read from Java at run time.
        /// </summary>
        public static class InterfaceConsts {
            [global::Android.Runtime.Register ("CONTENT_TYPE")]
            public const string ContentType = "contentType";
            [global::Android.Runtime.Register ("DIGEST")]
            public const string Digest = "digest";
            [global::Android.Runtime.Register ("DIGEST_ALGORITHM_IDENTIFIER")]
            public const string DigestAlgorithmIdentifier = "digestAlgID";
            [global::Android.Runtime.Register ("MAC_ALGORITHM_IDENTIFIER")]
            public const string MacAlgorithmIdentifier = "macAlgID";
            [global::Android.Runtime.Register ("SIGNATURE")]
            public const string Signature = "encryptedDigest";
            [global::Android.Runtime.Register ("SIGNATURE_ALGORITHM_IDENTIFIER")]
            public const string SignatureAlgorithmIdentifier = "signatureAlgID";
        }

        /// <summary>
        /// Lookup table for the Java class; both constructors and both methods resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/DefaultSignedAttributeTableGenerator", typeof (DefaultSignedAttributeTableGenerator));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the
        /// reference.
        /// </summary>
        protected DefaultSignedAttributeTableGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe DefaultSignedAttributeTableGenerator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound to this instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __rm = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Creates the Java object through the constructor that takes an AttributeTable.
        /// </summary>
        [Register (".ctor", "(Lorg/spongycastle/asn1/cms/AttributeTable;)V", "")]
        public unsafe DefaultSignedAttributeTableGenerator (global::Org.Spongycastle.Asn1.Cms.AttributeTable attributeTable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null table is passed to the Java constructor as a null reference.
                __args [0] = new JniArgumentValue ((attributeTable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeTable).Handle);
                // The same argument array goes to both StartCreateInstance and
                // FinishCreateInstance, which keeps the signature and arguments matched; SetHandle
                // must run between the two calls.
                var __rm = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/AttributeTable;)V", this.GetType (), __args);
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/AttributeTable;)V", this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to createStandardAttributeTable, built on first request.
        /// </summary>
        static Delegate cb_createStandardAttributeTable_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetCreateStandardAttributeTable_Ljava_util_Map_Handler ()
        {
            if (cb_createStandardAttributeTable_Ljava_util_Map_ == null)
                cb_createStandardAttributeTable_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateStandardAttributeTable_Ljava_util_Map_);
            return cb_createStandardAttributeTable_Ljava_util_Map_;
        }
        
        /// <summary>
        /// Java-to-managed entry: wraps the incoming Map without taking ownership, calls the
        /// virtual method so that a subclass override can build the table, and returns the result
        /// as a new local reference.
        /// </summary>
        static IntPtr n_CreateStandardAttributeTable_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultSignedAttributeTableGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var parameters = global::Android.Runtime.JavaDictionary.FromJniHandle (native_parameters, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.CreateStandardAttributeTable (parameters);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

#pragma warning restore 0169

        /// <summary>
        /// Protected hook, reachable from C# subclasses and from Java through the callback above.
        /// </summary>
        [Register ("createStandardAttributeTable", "(Ljava/util/Map;)Ljava/util/Hashtable;", "GetCreateStandardAttributeTable_Ljava_util_Map_Handler")]
        protected virtual unsafe global::Java.Util.Hashtable CreateStandardAttributeTable (global::System.Collections.IDictionary parameters)
        {
            // Converts the dictionary into a Java Map local reference that this method owns.
            IntPtr native_parameters = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (parameters);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_parameters);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createStandardAttributeTable.(Ljava/util/Map;)Ljava/util/Hashtable;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Hashtable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the map reference even if the Java call throws; the returned Hashtable has
                // already been wrapped before this runs.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_parameters);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getAttributes.
        /// </summary>
        static Delegate cb_getAttributes_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetGetAttributes_Ljava_util_Map_Handler ()
        {
            if (cb_getAttributes_Ljava_util_Map_ == null)
                cb_getAttributes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributes_Ljava_util_Map_);
            return cb_getAttributes_Ljava_util_Map_;
        }
        
        /// <summary>
        /// Same pattern as the createStandardAttributeTable callback, but forwarding to
        /// GetAttributes.
        /// </summary>
        static IntPtr n_GetAttributes_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultSignedAttributeTableGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var parameters = global::Android.Runtime.JavaDictionary.FromJniHandle (native_parameters, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.GetAttributes (parameters);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

#pragma warning restore 0169

        /// <summary>
        /// Public entry: sends the parameters to Java's getAttributes and returns the resulting
        /// AttributeTable wrapper.
        /// </summary>
        [Register ("getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetAttributes_Ljava_util_Map_Handler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable GetAttributes (global::System.Collections.IDictionary parameters)
        {
            IntPtr native_parameters = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (parameters);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_parameters);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAttributes.(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;", this, __args);
                // TransferLocalRef lets the wrapper take over the returned local reference, so it
                // is not deleted here.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases only the map reference created at the start of this method.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_parameters);
            }
        }

    }
}
