/*
 * Wraps a Java PKCS#12 safe bag so managed code can build one from a SafeBag and read its value,
 * type, attributes and ASN.1 form. Each member forwards through JNI to the Java method with the
 * signature in its id string and wraps the returned reference as a managed peer. The static
 * _members table holds the Java class and the method and field lookups that every call uses. For
 * each virtual member, a cached delegate and a static n_ callback let Java reach a managed
 * override: the callback finds the managed peer for the Java this reference and reads the managed
 * member.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Pkcs
{
    /// <summary>
    /// Maps this type to the Java class of that name; DoNotGenerateAcw stops a separate Android
    /// callable wrapper being produced for it.
    /// </summary>
    [global::Android.Runtime.Register("org/spongycastle/pkcs/PKCS12SafeBag", DoNotGenerateAcw = true)]
    public class PKCS12SafeBag : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI handle of the Java class held by _members, for code that needs the raw
        /// class reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the bound Java class to the Java.Lang.Object base, together with the managed
        /// type below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer tells whether
        /// this peer now owns javaReference.
        /// </summary>
        protected PKCS12SafeBag(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Shared lookup table for the Java class and its members, keyed by the JNI names and
        /// signatures used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/pkcs/PKCS12SafeBag", typeof(PKCS12SafeBag));

        [global::Android.Runtime.Register("friendlyNameAttribute")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier FriendlyNameAttribute
        {
            // Reads the Java static field on every access; the local reference it returns is
            // passed to the wrapper with TransferLocalRef, so the wrapper owns it.
            get { return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(_members.StaticFields.GetObjectValue("friendlyNameAttribute.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [global::Android.Runtime.Register("localKeyIdAttribute")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier LocalKeyIdAttribute
        {
            get { return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(_members.StaticFields.GetObjectValue("localKeyIdAttribute.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12SafeBag']/constructor[@name='PKCS12SafeBag' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.pkcs.SafeBag']]"
        [Register(".ctor", "(Lorg/spongycastle/asn1/pkcs/SafeBag;)V", "")]
        public unsafe PKCS12SafeBag(global::Org.Spongycastle.Asn1.Pkcs.SafeBag safeBag) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already attached when this object wraps an existing Java instance, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lorg/spongycastle/asn1/pkcs/SafeBag;)V";
            var __args = stackalloc JniArgumentValue[1];
            // A null safeBag is passed to Java as a null reference rather than failing here.
            __args[0] = new JniArgumentValue((safeBag == null) ? IntPtr.Zero : ((global::Java.Lang.Object)safeBag).Handle);
            // Creates the Java object for the runtime type from GetType(), so a managed subclass
            // gets its matching Java class rather than the base one.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            // The handle must be set before FinishCreateInstance, which runs the Java constructor
            // against this peer.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate that Java uses to call getBagValue on a managed override.
        /// </summary>
        static Delegate cb_getBagValue;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on first request and returns the same one afterwards.
        /// </summary>
        static Delegate GetGetBagValueHandler()
        {
            if (cb_getBagValue == null)
                cb_getBagValue = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBagValue);
            return cb_getBagValue;
        }

        /// <summary>
        /// Called from Java: the peer is looked up with DoNotTransfer because the caller keeps its
        /// reference, and the result goes back as a new local handle.
        /// </summary>
        static IntPtr n_GetBagValue(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12SafeBag>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).BagValue);
        }
#pragma warning restore 0169

        public virtual unsafe global::Java.Lang.Object BagValue
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12SafeBag']/method[@name='getBagValue' and count(parameter)=0]"
            [Register("getBagValue", "()Ljava/lang/Object;", "GetGetBagValueHandler")]
            get
            {
                const string __id = "getBagValue.()Ljava/lang/Object;";

                // Passes null arguments because getBagValue takes none.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Takes ownership of the returned local reference; a null Java result gives a null
                // managed value.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetType);
            return cb_getType;
        }

        static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            // Same pattern as the bag value callback, returning the managed Type as a new local
            // handle.
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12SafeBag>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type);
        }
#pragma warning restore 0169

        public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Type
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12SafeBag']/method[@name='getType' and count(parameter)=0]"
            [Register("getType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetTypeHandler")]
            get
            {
                const string __id = "getType.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Wraps the returned identifier as a managed ASN1ObjectIdentifier and takes
                // ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getAttributes;
#pragma warning disable 0169
        static Delegate GetGetAttributesHandler()
        {
            if (cb_getAttributes == null)
                cb_getAttributes = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAttributes);
            return cb_getAttributes;
        }

        static IntPtr n_GetAttributes(IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed Attribute array from the override into a new Java array before
            // returning it to the caller.
            return JNIEnv.NewArray<global::Org.Spongycastle.Asn1.Pkcs.Attribute>(Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12SafeBag>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAttributes());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12SafeBag']/method[@name='getAttributes' and count(parameter)=0]"
        [Register("getAttributes", "()[Lorg/spongycastle/asn1/pkcs/Attribute;", "GetGetAttributesHandler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.Attribute[] GetAttributes()
        {
            const string __id = "getAttributes.()[Lorg/spongycastle/asn1/pkcs/Attribute;";

            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Copies the Java array into a managed Attribute[] of the same length and releases the
            // local reference passed in.
            return (global::Org.Spongycastle.Asn1.Pkcs.Attribute[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Spongycastle.Asn1.Pkcs.Attribute));
        }

        static Delegate cb_toASN1Structure;
#pragma warning disable 0169
        static Delegate GetToASN1StructureHandler()
        {
            if (cb_toASN1Structure == null)
                cb_toASN1Structure = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToASN1Structure);
            return cb_toASN1Structure;
        }

        static IntPtr n_ToASN1Structure(IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed override's SafeBag to Java as a new local handle.
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12SafeBag>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToASN1Structure());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12SafeBag']/method[@name='toASN1Structure' and count(parameter)=0]"
        [Register("toASN1Structure", "()Lorg/spongycastle/asn1/pkcs/SafeBag;", "GetToASN1StructureHandler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.SafeBag ToASN1Structure()
        {
            const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/pkcs/SafeBag;";

            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Wraps the returned Java SafeBag and takes ownership of its local reference.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Pkcs.SafeBag>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
