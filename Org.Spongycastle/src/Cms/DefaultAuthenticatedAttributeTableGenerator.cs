/*
 * Wraps a Java DefaultAuthenticatedAttributeTableGenerator, which can be created empty or from an
 * AttributeTable, and exposes it through ICMSAttributeTableGenerator. GetAttributes and the
 * protected CreateStandardAttributeTable each turn a managed IDictionary of parameters into a Java
 * Map. Each then calls its Java method through the static _members table and wraps the Java object
 * that comes back. The paired n_* callbacks run the reverse path: they turn an incoming Java Map
 * into an IDictionary, so a managed override of either virtual method handles calls that start in
 * Java. InterfaceConsts holds the string constants that the Java type declares under those names.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Org.Spongycastle.Cms
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']"
    [global::Android.Runtime.Register("org/spongycastle/cms/DefaultAuthenticatedAttributeTableGenerator", DoNotGenerateAcw = true)]
    public class DefaultAuthenticatedAttributeTableGenerator : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSAttributeTableGenerator
    {

        /// <summary>
        /// Per-class JNI lookup table for this type. Each signature string below is resolved
        /// through it, and a mismatch fails only when that member is first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/DefaultAuthenticatedAttributeTableGenerator", typeof(DefaultAuthenticatedAttributeTableGenerator));

        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value decides whether this wrapper owns the
        /// given reference.
        /// </summary>
        protected DefaultAuthenticatedAttributeTableGenerator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/constructor[@name='DefaultAuthenticatedAttributeTableGenerator' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe DefaultAuthenticatedAttributeTableGenerator() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already bound, for example when Java constructs a managed
            // subclass, this constructor skips creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is allocated for GetType(), bound to this wrapper, and then
            // constructed, in that order. Callbacks made during construction can therefore find
            // the wrapper.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/constructor[@name='DefaultAuthenticatedAttributeTableGenerator' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.cms.AttributeTable']]"
        [Register(".ctor", "(Lorg/spongycastle/asn1/cms/AttributeTable;)V", "")]
        public unsafe DefaultAuthenticatedAttributeTableGenerator(global::Org.Spongycastle.Asn1.Cms.AttributeTable attributeTable) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null attributeTable becomes a null Java reference. Otherwise the peer handle is
            // borrowed, so no local reference is created or freed.
            __args [0] = new JniArgumentValue(attributeTable == null ? IntPtr.Zero : ((global::Java.Lang.Object) attributeTable).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/spongycastle/asn1/cms/AttributeTable;)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lorg/spongycastle/asn1/cms/AttributeTable;)V", this, __args);
        }








        /// <summary>
        /// Holds the Java-to-managed delegate for createStandardAttributeTable. It is built on
        /// first request and then reused.
        /// </summary>
        static Delegate cb_createStandardAttributeTable_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetCreateStandardAttributeTable_Ljava_util_Map_Handler()
        {
            if (cb_createStandardAttributeTable_Ljava_util_Map_ == null)
                cb_createStandardAttributeTable_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_CreateStandardAttributeTable_Ljava_util_Map_);
            return cb_createStandardAttributeTable_Ljava_util_Map_;
        }

        /// <summary>
        /// Called from Java. It finds the managed wrapper without taking its reference and wraps
        /// the incoming Map without taking ownership. It then calls the virtual managed method and
        /// returns the resulting Hashtable as a new local reference.
        /// </summary>
        static IntPtr n_CreateStandardAttributeTable_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
        {
            global::Org.Spongycastle.Cms.DefaultAuthenticatedAttributeTableGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultAuthenticatedAttributeTableGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.IDictionary parameters = global::Android.Runtime.JavaDictionary.FromJniHandle(native_parameters, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CreateStandardAttributeTable(parameters));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/method[@name='createStandardAttributeTable' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("createStandardAttributeTable", "(Ljava/util/Map;)Ljava/util/Hashtable;", "GetCreateStandardAttributeTable_Ljava_util_Map_Handler")]
        protected virtual unsafe global::Java.Util.Hashtable CreateStandardAttributeTable(global::System.Collections.IDictionary parameters)
        {
            const string __id = "createStandardAttributeTable.(Ljava/util/Map;)Ljava/util/Hashtable;";
            // Turns the managed dictionary into a local reference to a Java Map, which the finally
            // block releases.
            var native_parameters = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(parameters);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue(native_parameters);
                // Virtual Java dispatch, so a Java subclass's version runs. The returned local
                // reference is then owned by the managed Hashtable wrapper.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Hashtable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the temporary Map reference even if the Java call throws, so repeated
                // calls do not use up local references.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_parameters);
            }
        }

        /// <summary>
        /// Callback cache for getAttributes, filled on first use.
        /// </summary>
        static Delegate cb_getAttributes_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetGetAttributes_Ljava_util_Map_Handler()
        {
            if (cb_getAttributes_Ljava_util_Map_ == null)
                cb_getAttributes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_GetAttributes_Ljava_util_Map_);
            return cb_getAttributes_Ljava_util_Map_;
        }

        /// <summary>
        /// The Java entry for getAttributes wraps the borrowed Map as an IDictionary, calls the
        /// virtual GetAttributes, and returns the table as a new local reference.
        /// </summary>
        static IntPtr n_GetAttributes_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
        {
            global::Org.Spongycastle.Cms.DefaultAuthenticatedAttributeTableGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultAuthenticatedAttributeTableGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.IDictionary parameters = global::Android.Runtime.JavaDictionary.FromJniHandle(native_parameters, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetAttributes(parameters));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/method[@name='getAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("getAttributes", "(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;", "GetGetAttributes_Ljava_util_Map_Handler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Cms.AttributeTable GetAttributes(global::System.Collections.IDictionary parameters)
        {
            const string __id = "getAttributes.(Ljava/util/Map;)Lorg/spongycastle/asn1/cms/AttributeTable;";
            var native_parameters = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(parameters);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue(native_parameters);
                // The parameters are passed as a Java Map. The resulting AttributeTable reference
                // is taken over by the managed wrapper.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.AttributeTable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the temporary Map reference whether the call returns or throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_parameters);
            }
        }

        /// <summary>
        /// Compile-time copies of the Java type's string constants. Because they are const, their
        /// values are built into calling code, so changing one here means rebuilding all callers.
        /// </summary>
        public static class InterfaceConsts
        {

            // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/interface[@name='DefaultAuthenticatedAttributeTableGenerator.InterfaceConsts']/field[@name='CONTENT_TYPE']"
            [Register("CONTENT_TYPE")]
            public const string ContentType = (string) "contentType";

            // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/interface[@name='DefaultAuthenticatedAttributeTableGenerator.InterfaceConsts']/field[@name='DIGEST']"
            [Register("DIGEST")]
            public const string Digest = (string) "digest";

            // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/interface[@name='DefaultAuthenticatedAttributeTableGenerator.InterfaceConsts']/field[@name='DIGEST_ALGORITHM_IDENTIFIER']"
            [Register("DIGEST_ALGORITHM_IDENTIFIER")]
            public const string DigestAlgorithmIdentifier = (string) "digestAlgID";

            // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/interface[@name='DefaultAuthenticatedAttributeTableGenerator.InterfaceConsts']/field[@name='MAC_ALGORITHM_IDENTIFIER']"
            [Register("MAC_ALGORITHM_IDENTIFIER")]
            public const string MacAlgorithmIdentifier = (string) "macAlgID";

            // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/interface[@name='DefaultAuthenticatedAttributeTableGenerator.InterfaceConsts']/field[@name='SIGNATURE']"
            [Register("SIGNATURE")]
            public const string Signature = (string) "encryptedDigest";

            // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='DefaultAuthenticatedAttributeTableGenerator']/interface[@name='DefaultAuthenticatedAttributeTableGenerator.InterfaceConsts']/field[@name='SIGNATURE_ALGORITHM_IDENTIFIER']"
            [Register("SIGNATURE_ALGORITHM_IDENTIFIER")]
            public const string SignatureAlgorithmIdentifier = (string) "signatureAlgID";
        }
    }
}
