/*
 * Wraps a Java key-transport recipient for enveloped content and lets managed subclasses take part
 * in its getRecipientOperator call. A managed call builds a Java byte[] from the encrypted key,
 * invokes the Java method virtually and wraps the returned operator. A Java call to a managed
 * override enters through the static callback, which the handler getter registers on demand. That
 * callback borrows each argument, runs the override and returns a new local reference. In both
 * directions the key array is copied back after the call, so edits made on either side are not
 * lost.
 */
using Android.Runtime;
using Java.Interop;

using System;

namespace Org.Spongycastle.Cms.Jcajce
{
    /// <summary>
    /// Ties this type to an existing Java class. DoNotGenerateAcw stops a Java wrapper class from
    /// being emitted for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cms/jcajce/JceKTSKeyTransEnvelopedRecipient", DoNotGenerateAcw=true)]
    public class JceKTSKeyTransEnvelopedRecipient : global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransRecipient {

        /// <summary>
        /// Lookup cache for this Java class's methods. Its class name must agree with the Register
        /// attribute above, or the handles below would point at another class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceKTSKeyTransEnvelopedRecipient", typeof (JceKTSKeyTransEnvelopedRecipient));

        /// <summary>
        /// Shadows the inherited class_ref so this type reports the handle of its own Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares this handle and type with an instance's real type when it chooses
        /// how to dispatch a call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java reference of this type. transfer decides whether the
        /// new wrapper owns the reference.
        /// </summary>
        protected JceKTSKeyTransEnvelopedRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Filled on the first request to the handler getter and reused afterwards.
        /// </summary>
        static Delegate? cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
        /// <summary>
        /// The runtime reaches this through the name in the Register attribute when a managed
        /// subclass overrides GetRecipientOperator. It builds the native-callable delegate once.
        /// </summary>
        static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
        {
            if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
                cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
            return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
        }

        /// <summary>
        /// Java reaches a managed override here. The three references are borrowed from the Java
        /// frame, so none of them is released by this method.
        /// </summary>
        static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_encryptedContentEncryptionKey)
        {
            global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransEnvelopedRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransEnvelopedRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
            // The managed copy of the Java key bytes that the override receives.
            byte[]? encryptedContentEncryptionKey = (byte[]?) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Calls the managed method and turns its result into a local reference for the Java
            // caller.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (keyEncryptionAlgorithm, contentEncryptionAlgorithm, encryptedContentEncryptionKey));
            // Writes any change the override made to the managed copy back into the Java array. A
            // null Java array is skipped.
            if (encryptedContentEncryptionKey != null)
                JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKTSKeyTransEnvelopedRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
        [Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
        public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm, byte[] encryptedContentEncryptionKey)
        {
            // Creates a Java byte[] holding the key bytes. A null managed array gives a zero
            // handle, which becomes Java null.
            IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
                // A null content-encryption identifier is passed as a Java null reference.
                __args [1] = new JniArgumentValue ((contentEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionAlgorithm).Handle);
                __args [2] = new JniArgumentValue (native_encryptedContentEncryptionKey);
                // Virtual dispatch lets a Java subclass's override run. The name-plus-signature
                // string must match the Java method exactly.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", this, __args);
                // The wrapper takes ownership of the returned local reference, so no separate
                // delete is needed.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Always runs, even on an exception. It copies Java-side edits back into the
                // caller's array and then frees the temporary Java array.
                if (encryptedContentEncryptionKey != null) {
                    JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
                    JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
                }
            }
        }

    }
}
