/*
 * Exposes the Java class org.spongycastle.est.ESTService to managed code over JNI. Each member
 * looks up its Java method or field by a name-and-signature id in the shared _members table, turns
 * managed arguments into JNI handles and wraps the handle that comes back. The virtual members
 * (CACerts, CSRAttributes, HandleEnrollResponse, SimpleEnroll, SimpleEnrollPoP) each pair with a
 * static handler and a native callback, so Java calls reach a managed subclass's override. There
 * is no public constructor: instances come from wrapping an existing Java object, such as the one
 * ESTServiceBuilder.Build returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Est
{
    /// <summary>
    /// Binds this class to the Java class at that JNI path. DoNotGenerateAcw means no Java callable
    /// wrapper is emitted for it, because the Java class already exists.
    /// </summary>
    [Register ("org/spongycastle/est/ESTService", DoNotGenerateAcw=true)]
    public class ESTService : global::Java.Lang.Object
    {
        /// <summary>
        /// Mirrors the Java constant CACERTS. The five constants here are the EST request path
        /// segments; each one is registered against the uppercase Java name in its attribute.
        /// </summary>
        [global::Android.Runtime.Register ("CACERTS")]
        protected const string Cacerts = "/cacerts";
        [Register ("CSRATTRS")]
        protected const string Csrattrs = "/csrattrs";
        [Register ("FULLCMC")]
        protected const string Fullcmc = "/fullcmc";
        /// <summary>
        /// The managed name Servergen maps to the path "/serverkeygen", not "/servergen".
        /// </summary>
        [Register ("SERVERGEN")]
        protected const string Servergen = "/serverkeygen";
        [Register ("SIMPLE_REENROLL")]
        protected const string SimpleReenroll = "/simplereenroll";

        /// <summary>
        /// Reads the Java static field illegalParts on every get. Nothing is cached, so each call
        /// builds a fresh JavaSet wrapper over the set Java holds at that moment.
        /// </summary>
        [Register ("illegalParts")]
        protected static global::System.Collections.ICollection IllegalParts {
            get {
                const string __id = "illegalParts.Ljava/util/Set;";

                // GetObjectValue returns a local reference. TransferLocalRef on the next line
                // hands ownership of it to the JavaSet wrapper, so the caller has nothing to
                // release.
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Android.Runtime.JavaSet.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lookup table for this Java class that resolves every field and method id used in this
        /// file. It also records ESTService as the managed peer type, which decides between virtual
        /// and non-virtual Java calls.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/ESTService", typeof (ESTService));

        /// <summary>
        /// JNI class handle for org/spongycastle/est/ESTService, available to other bindings in the
        /// assembly that need the class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this binding stops. When the object's
        /// runtime type is a managed subclass, InvokeVirtualObjectMethod calls the Java
        /// implementation non-virtually, so an override that calls base does not loop back into
        /// itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether the wrapper takes ownership of
        /// javaReference. The runtime uses this constructor when GetObject meets a Java ESTService
        /// that has no managed peer yet.
        /// </summary>
        protected ESTService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

		/// <summary>
		/// Cached delegate for the Java-to-managed getCACerts callback. It is built on first
		/// request by GetGetCACertsHandler, and each cb_ field below follows the same pattern.
		/// </summary>
		static System.Delegate cb_getCACerts;
        public virtual unsafe Org.Spongycastle.Est.CACertsResponse CACerts {
            // The third Register argument names the handler the runtime asks for when a managed
            // subclass overrides this property and the callback must be registered with Java.
            [Register ("getCACerts", "()Lorg/spongycastle/est/CACertsResponse;", "GetGetCACertsHandler")]
            get {
                const string __id = "getCACerts.()Lorg/spongycastle/est/CACertsResponse;";

                // Calls Java getCACerts on this object. TransferLocalRef makes the wrapper own the
                // returned local reference, and a null Java result gives a null wrapper.
                return global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.CACertsResponse> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetCACertsHandler ()
        {
            // Creates the delegate on the first request only; later requests return the cached
            // instance.
            if (cb_getCACerts == null)
                cb_getCACerts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) __n_GetCACerts);
            return cb_getCACerts;
        }

        /// <summary>
        /// Entry point when Java calls getCACerts on an object whose managed type overrides
        /// CACerts. DoNotTransfer leaves the incoming reference with Java, and the result goes back
        /// as a new local reference that Java then owns.
        /// </summary>
        static IntPtr __n_GetCACerts (IntPtr jnienv, IntPtr native__this)
        {
            Org.Spongycastle.Est.ESTService __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CACerts);
        }

		static System.Delegate cb_getCSRAttributes;
        /// <summary>
        /// Same pattern as CACerts, bound to Java getCSRAttributes and wrapping its
        /// CSRRequestResponse.
        /// </summary>
        public virtual unsafe Org.Spongycastle.Est.CSRRequestResponse CSRAttributes {
            [Register ("getCSRAttributes", "()Lorg/spongycastle/est/CSRRequestResponse;", "GetGetCSRAttributesHandler")]
            get {
                const string __id = "getCSRAttributes.()Lorg/spongycastle/est/CSRRequestResponse;";

                return global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.CSRRequestResponse> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetCSRAttributesHandler ()
        {
            if (cb_getCSRAttributes == null)
                cb_getCSRAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) __n_GetCSRAttributes);
            return cb_getCSRAttributes;
        }

        static IntPtr __n_GetCSRAttributes (IntPtr jnienv, IntPtr native__this)
        {
            Org.Spongycastle.Est.ESTService __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CSRAttributes);
        }

		static System.Delegate cb_handleEnrollResponse_Lorg_spongycastle_est_ESTResponse_;
        /// <summary>
        /// Protected, so only subclasses call or override it. It hands the ESTResponse to Java
        /// handleEnrollResponse and wraps the EnrollmentResponse that Java returns.
        /// </summary>
        [Register ("handleEnrollResponse", "(Lorg/spongycastle/est/ESTResponse;)Lorg/spongycastle/est/EnrollmentResponse;", "GetHandleEnrollResponse_Lorg_spongycastle_est_ESTResponse_Handler")]
        protected virtual unsafe Org.Spongycastle.Est.EnrollmentResponse HandleEnrollResponse (Org.Spongycastle.Est.ESTResponse resp)
        {
            const string __id = "handleEnrollResponse.(Lorg/spongycastle/est/ESTResponse;)Lorg/spongycastle/est/EnrollmentResponse;";
            // One stack slot for each parameter in the Java signature. The block lives only for
            // this call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null resp is sent as IntPtr.Zero, which Java sees as null. Otherwise the wrapper's
            // existing handle is passed without creating a new reference.
            __args [0] = new JniArgumentValue ((resp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resp).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.EnrollmentResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetHandleEnrollResponse_Lorg_spongycastle_est_ESTResponse_Handler ()
        {
            if (cb_handleEnrollResponse_Lorg_spongycastle_est_ESTResponse_ == null)
                cb_handleEnrollResponse_Lorg_spongycastle_est_ESTResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) __n_HandleEnrollResponse_Lorg_spongycastle_est_ESTResponse_);
            return cb_handleEnrollResponse_Lorg_spongycastle_est_ESTResponse_;
        }

        /// <summary>
        /// Both handles come from Java and stay Java-owned (DoNotTransfer). If native_resp is zero,
        /// GetObject yields null and the override receives null.
        /// </summary>
        static IntPtr __n_HandleEnrollResponse_Lorg_spongycastle_est_ESTResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resp)
        {
            Org.Spongycastle.Est.ESTService __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Est.ESTResponse resp = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTResponse> (native_resp, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.HandleEnrollResponse (resp));
        }

		static System.Delegate cb_simpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_;
        /// <summary>
        /// The boolean goes in slot 0 and the two objects in slots 1 and 2, in the order of the
        /// Java signature. Reordering the slots would send arguments to the wrong Java parameters.
        /// </summary>
        [Register ("simpleEnroll", "(ZLorg/spongycastle/pkcs/PKCS10CertificationRequest;Lorg/spongycastle/est/ESTAuth;)Lorg/spongycastle/est/EnrollmentResponse;", "GetSimpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_Handler")]
        public virtual unsafe Org.Spongycastle.Est.EnrollmentResponse SimpleEnroll (bool reenroll, Org.Spongycastle.Pkcs.PKCS10CertificationRequest certificationRequest, Org.Spongycastle.Est.IESTAuth auth)
        {
            const string __id = "simpleEnroll.(ZLorg/spongycastle/pkcs/PKCS10CertificationRequest;Lorg/spongycastle/est/ESTAuth;)Lorg/spongycastle/est/EnrollmentResponse;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (reenroll);
            __args [1] = new JniArgumentValue ((certificationRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificationRequest).Handle);
            __args [2] = new JniArgumentValue ((auth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) auth).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.EnrollmentResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSimpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_Handler ()
        {
            if (cb_simpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_ == null)
                cb_simpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_L) __n_SimpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_);
            return cb_simpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_;
        }

        /// <summary>
        /// Java passes the boolean by value, so unlike the object arguments it needs no GetObject
        /// wrapping.
        /// </summary>
        static IntPtr __n_SimpleEnroll_ZLorg_spongycastle_pkcs_PKCS10CertificationRequest_Lorg_spongycastle_est_ESTAuth_ (IntPtr jnienv, IntPtr native__this, bool reenroll, IntPtr native_certificationRequest, IntPtr native_auth)
        {
            Org.Spongycastle.Est.ESTService __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Pkcs.PKCS10CertificationRequest certificationRequest = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (native_certificationRequest, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Est.IESTAuth auth = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.IESTAuth> (native_auth, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SimpleEnroll (reenroll, certificationRequest, auth));
        }

		static System.Delegate cb_simpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_;
        /// <summary>
        /// This overload takes a prior EnrollmentResponse. Its own Java signature in the id string
        /// is what selects it over the three-argument Java method of the same name.
        /// </summary>
        [Register ("simpleEnroll", "(Lorg/spongycastle/est/EnrollmentResponse;)Lorg/spongycastle/est/EnrollmentResponse;", "GetSimpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_Handler")]
        public virtual unsafe Org.Spongycastle.Est.EnrollmentResponse SimpleEnroll (Org.Spongycastle.Est.EnrollmentResponse priorResponse)
        {
            const string __id = "simpleEnroll.(Lorg/spongycastle/est/EnrollmentResponse;)Lorg/spongycastle/est/EnrollmentResponse;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((priorResponse == null) ? IntPtr.Zero : ((global::Java.Lang.Object) priorResponse).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.EnrollmentResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSimpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_Handler ()
        {
            if (cb_simpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_ == null)
                cb_simpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) __n_SimpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_);
            return cb_simpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_;
        }

        static IntPtr __n_SimpleEnroll_Lorg_spongycastle_est_EnrollmentResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_priorResponse)
        {
            Org.Spongycastle.Est.ESTService __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Est.EnrollmentResponse priorResponse = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.EnrollmentResponse> (native_priorResponse, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SimpleEnroll (priorResponse));
        }

		static System.Delegate cb_simpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_;
        /// <summary>
        /// Takes a request builder and a content signer instead of a finished request. All four
        /// arguments go to Java simpleEnrollPoP in signature order, with the boolean first.
        /// </summary>
        [Register ("simpleEnrollPoP", "(ZLorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;Lorg/spongycastle/operator/ContentSigner;Lorg/spongycastle/est/ESTAuth;)Lorg/spongycastle/est/EnrollmentResponse;", "GetSimpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_Handler")]
        public virtual unsafe Org.Spongycastle.Est.EnrollmentResponse SimpleEnrollPoP (bool reEnroll, Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder builder, Org.Spongycastle.Operator.IContentSigner contentSigner, Org.Spongycastle.Est.IESTAuth auth)
        {
            const string __id = "simpleEnrollPoP.(ZLorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;Lorg/spongycastle/operator/ContentSigner;Lorg/spongycastle/est/ESTAuth;)Lorg/spongycastle/est/EnrollmentResponse;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (reEnroll);
            __args [1] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
            __args [2] = new JniArgumentValue ((contentSigner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentSigner).Handle);
            __args [3] = new JniArgumentValue ((auth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) auth).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.EnrollmentResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSimpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_Handler ()
        {
            if (cb_simpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_ == null)
                cb_simpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_L) __n_SimpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_);
            return cb_simpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_;
        }

        static IntPtr __n_SimpleEnrollPoP_ZLorg_spongycastle_pkcs_PKCS10CertificationRequestBuilder_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_est_ESTAuth_ (IntPtr jnienv, IntPtr native__this, bool reEnroll, IntPtr native_builder, IntPtr native_contentSigner, IntPtr native_auth)
        {
            Org.Spongycastle.Est.ESTService __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.ESTService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder builder = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (native_builder, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Operator.IContentSigner contentSigner = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IContentSigner> (native_contentSigner, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Est.IESTAuth auth = global::Java.Lang.Object.GetObject<Org.Spongycastle.Est.IESTAuth> (native_auth, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SimpleEnrollPoP (reEnroll, builder, contentSigner, auth));
        }

        /// <summary>
        /// Static, so it has no handler name and no callback, because a static Java method cannot
        /// be overridden from managed code. The Java array it gets back is copied into a new
        /// managed array of X509CertificateHolder wrappers.
        /// </summary>
        [Register ("storeToArray", "(Lorg/spongycastle/util/Store;)[Lorg/spongycastle/cert/X509CertificateHolder;", "")]
        public static unsafe global::Org.Spongycastle.Cert.X509CertificateHolder[] StoreToArray (global::Org.Spongycastle.Util.IStore store)
        {
            const string __id = "storeToArray.(Lorg/spongycastle/util/Store;)[Lorg/spongycastle/cert/X509CertificateHolder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
            // StaticMethods.InvokeObjectMethod takes no instance, and the id string alone picks
            // this overload.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            return (global::Org.Spongycastle.Cert.X509CertificateHolder[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Cert.X509CertificateHolder));
        }

        /// <summary>
        /// Overload that also passes a selector to the Java method. A null selector reaches Java as
        /// null, the same way a null store does.
        /// </summary>
        [Register ("storeToArray", "(Lorg/spongycastle/util/Store;Lorg/spongycastle/util/Selector;)[Lorg/spongycastle/cert/X509CertificateHolder;", "")]
        public static unsafe global::Org.Spongycastle.Cert.X509CertificateHolder[] StoreToArray (global::Org.Spongycastle.Util.IStore store, global::Org.Spongycastle.Util.ISelector selector)
        {
            const string __id = "storeToArray.(Lorg/spongycastle/util/Store;Lorg/spongycastle/util/Selector;)[Lorg/spongycastle/cert/X509CertificateHolder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
            __args [1] = new JniArgumentValue ((selector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) selector).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // TransferLocalRef lets GetArray release the Java array reference once it has copied
            // the elements.
            return (global::Org.Spongycastle.Cert.X509CertificateHolder[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Cert.X509CertificateHolder));
        }
    }
}
