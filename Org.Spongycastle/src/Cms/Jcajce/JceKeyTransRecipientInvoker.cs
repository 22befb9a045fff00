/*
 * Lets managed code call getRecipientOperator on a Java object whose type the runtime sees only as
 * JceKeyTransRecipient. The runtime uses this internal type to wrap such objects.
 * GetRecipientOperator marshals the arguments as the other recipient classes do, then invokes the
 * method by its JNI signature, so the Java object's own implementation runs.
 */
using Android.Runtime;
using Java.Interop;

using System;

namespace Org.Spongycastle.Cms.Jcajce
{
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cms/jcajce/JceKeyTransRecipient", DoNotGenerateAcw=true)]
    internal class JceKeyTransRecipientInvoker : global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient {

        /// <summary>
        /// Public so that the runtime can construct it from a raw Java reference. transfer says
        /// whether this wrapper owns that reference.
        /// </summary>
        public JceKeyTransRecipientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }


        /// <summary>
        /// Lookups are made against the Java class named here, while ManagedPeerType reports this
        /// invoker type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceKeyTransRecipient", typeof (JceKeyTransRecipientInvoker));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the invoker type to the runtime when it decides how to dispatch calls.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
        [Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
        public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2)
        {
            // Copies p2 into a temporary Java byte[]. A null array becomes a zero handle.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (native_p2);
                // The call is made as an abstract method, so it dispatches on the Java object's
                // runtime class; no managed override is involved.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copies Java-side changes back into p2 and frees the temporary array, even if the
                // call threw.
                if (p2 != null) {
                    JNIEnv.CopyArray (native_p2, p2);
                    JNIEnv.DeleteLocalRef (native_p2);
                }
            }
        }

    }
}
