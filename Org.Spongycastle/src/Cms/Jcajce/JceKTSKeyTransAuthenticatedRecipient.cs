/*
 * Exposes a Java key-transport recipient class to managed code and lets managed subclasses
 * override its one method, getRecipientOperator, from either side of JNI. Managed callers use
 * GetRecipientOperator, which copies the key bytes into a Java array, calls the Java method
 * virtually on the peer object and wraps the reference it returns. Java callers reach a managed
 * override through the static n_ callback; the Register attribute names the handler getter that
 * supplies it. That callback unwraps the arguments, runs the managed method and returns a fresh
 * local reference. Both paths copy the byte array back afterwards, so changes made on the other
 * side reach the caller.
 */
using Android.Runtime;
using Java.Interop;

using System;

namespace Org.Spongycastle.Cms.Jcajce
{
    /// <summary>
    /// Binds this type to the named Java class; DoNotGenerateAcw means no Java wrapper class is
    /// emitted for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cms/jcajce/JceKTSKeyTransAuthenticatedRecipient", DoNotGenerateAcw=true)]
    public class JceKTSKeyTransAuthenticatedRecipient : global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransRecipient {

        /// <summary>
        /// Caches the JNI class and method lookups for this Java class. The class name here must
        /// match the Register attribute, because every property and call below goes through these
        /// members.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceKTSKeyTransAuthenticatedRecipient", typeof (JceKTSKeyTransAuthenticatedRecipient));

        /// <summary>
        /// The new modifier hides the parent's class_ref, so code in this type gets the handle of
        /// its own Java class and not the base class's.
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
        /// These two overrides report this class's Java handle and managed type. The runtime
        /// compares them with the instance's actual type when it decides how to dispatch calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The runtime uses this when a Java reference of this type
        /// enters managed code, and transfer says whether the wrapper takes over that reference.
        /// </summary>
        protected JceKTSKeyTransAuthenticatedRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Holds the marshaling delegate once it is first built, so later registrations reuse it.
        /// It stays null until the handler getter runs.
        /// </summary>
        static Delegate? cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on GetRecipientOperator names this getter. The runtime calls it
        /// when a managed subclass overrides the method, and it wraps n_GetRecipientOperator… with
        /// the PPLLL_L marshaling shape: env, this, three references in, one reference out.
        /// </summary>
        static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
        {
            if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
                cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
            return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
        }

        /// <summary>
        /// Java calls into a managed override through here. Every incoming reference is borrowed
        /// (DoNotTransfer) because the Java caller still owns it.
        /// </summary>
        static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentMacAlgorithm, IntPtr native_encryptedContentEncryptionKey)
        {
            global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransAuthenticatedRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransAuthenticatedRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentMacAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentMacAlgorithm, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java byte[] into a new managed array. Edits the override makes to this
            // array therefore do not touch Java memory until the copy-back below.
            byte[]? encryptedContentEncryptionKey = (byte[]?) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result is turned into a new local reference that Java receives as the return
            // value.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (keyEncryptionAlgorithm, contentMacAlgorithm, encryptedContentEncryptionKey));
            // Writes the managed bytes back into the caller's Java array, so any change the
            // override made is visible in Java. When the Java argument was null there is nothing
            // to write.
            if (encryptedContentEncryptionKey != null)
                JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKTSKeyTransAuthenticatedRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
        [Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
        public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentMacAlgorithm, byte[] encryptedContentEncryptionKey)
        {
            // Copies the key bytes into a new Java byte[] local reference. A null array becomes a
            // zero handle, which Java sees as null.
            IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null algorithm identifier is passed to Java as a null reference.
                __args [0] = new JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
                __args [1] = new JniArgumentValue ((contentMacAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentMacAlgorithm).Handle);
                __args [2] = new JniArgumentValue (native_encryptedContentEncryptionKey);
                // A virtual invocation, so an override in a Java subclass still runs. The string
                // joins the method name and its JNI signature, and it must match the Java
                // declaration exactly.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which
                // releases it, so it is not deleted here. A null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even if the Java call throws. It copies Java-side changes back into the
                // caller's array, then frees the local array reference so it does not stay alive
                // in the local reference table.
                if (encryptedContentEncryptionKey != null) {
                    JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
                    JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
                }
            }
        }

    }
}
