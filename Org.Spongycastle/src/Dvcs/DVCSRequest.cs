/*
 * Wraps a Java DVCSRequest, a DVCS message that can be built from CMS ContentInfo or from CMS
 * signed data. It exposes the request's content, request data, request info and transaction
 * identifier as properties. Each getter calls the matching Java method through the shared peer
 * members and wraps the returned local reference as a managed object. For each getter, a cached
 * delegate named in its Register attribute lets Java reach an n_ callback. That callback fetches
 * the managed peer and reads the property, so overrides in managed subclasses also answer Java
 * calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Dvcs
{
    [Register("org/spongycastle/dvcs/DVCSRequest", DoNotGenerateAcw = true)]
    public class DVCSRequest : DVCSMessage
    {
        /// <summary>
        /// JNI class binding shared by both public constructors and all four getters.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/dvcs/DVCSRequest", typeof(DVCSRequest));

        /// <summary>
        /// Each callback delegate starts null and is filled on first use by its matching
        /// Get...Handler method, then reused.
        /// </summary>
        static Delegate cb_getContent;
        static Delegate cb_getData;
        static Delegate cb_getRequestInfo;
        static Delegate cb_getTransactionIdentifier;

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => class_ref;

        protected override global::System.Type ThresholdType => typeof(DVCSRequest);

        /// <summary>
        /// Wraps an existing Java reference, and transfer decides whether this peer takes ownership
        /// of it.
        /// </summary>
        protected DVCSRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lorg/spongycastle/asn1/cms/ContentInfo;)V", "")]
        public unsafe DVCSRequest(Org.Spongycastle.Asn1.Cms.ContentInfo contentInfo) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lorg/spongycastle/asn1/cms/ContentInfo;)V";

            // Returns early when a Java object is already bound, so no second instance is created.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null contentInfo is passed to the Java constructor as a null reference rather than
            // being rejected here.
            args[0] = new JniArgumentValue(contentInfo == null ? IntPtr.Zero : contentInfo.Handle);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // Binds the new Java object to this peer, taking over its local reference, before
            // construction is finished.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Lorg/spongycastle/cms/CMSSignedData;)V", "")]
        public unsafe DVCSRequest(Org.Spongycastle.Cms.CMSSignedData signedData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lorg/spongycastle/cms/CMSSignedData;)V";

            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // As with contentInfo, a null signedData becomes a null Java reference.
            args[0] = new JniArgumentValue(signedData == null ? IntPtr.Zero : signedData.Handle);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        static Delegate GetGetContentHandler()
        {
            if (cb_getContent == null)
                cb_getContent = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetContent));
            return cb_getContent;
        }

        static IntPtr n_GetContent(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the Java caller still owns native__this. The property value is
            // converted to a new local handle that Java receives as the return value.
            var request = Java.Lang.Object.GetObject<DVCSRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(request.Content);
        }

        /// <summary>
        /// Overrides the base DVCSMessage property, and the result is typed only as the ASN.1
        /// encodable interface wrapper.
        /// </summary>
        public override unsafe Org.Spongycastle.Asn1.IASN1Encodable Content
        {
            [Register("getContent", "()Lorg/spongycastle/asn1/ASN1Encodable;", "GetGetContentHandler")]
            get
            {
                const string id = "getContent.()Lorg/spongycastle/asn1/ASN1Encodable;";
                // The id joins the Java method name and its JNI signature, and the null argument
                // pointer matches a method with no parameters.
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                // TransferLocalRef hands the returned local reference to the wrapper, so the
                // wrapper becomes responsible for releasing it.
                return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.IASN1Encodable>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetDataHandler()
        {
            if (cb_getData == null)
                cb_getData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetData));
            return cb_getData;
        }

        static IntPtr n_GetData(IntPtr jnienv, IntPtr native__this)
        {
            var request = Java.Lang.Object.GetObject<DVCSRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(request.Data);
        }

        public virtual unsafe DVCSRequestData Data
        {
            [Register("getData", "()Lorg/spongycastle/dvcs/DVCSRequestData;", "GetGetDataHandler")]
            get
            {
                const string id = "getData.()Lorg/spongycastle/dvcs/DVCSRequestData;";
                // Follows the same pattern as Content: a virtual Java call, then wrapping with
                // ownership of the local reference.
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                return Java.Lang.Object.GetObject<DVCSRequestData>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetRequestInfoHandler()
        {
            if (cb_getRequestInfo == null)
                cb_getRequestInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRequestInfo));
            return cb_getRequestInfo;
        }

        static IntPtr n_GetRequestInfo(IntPtr jnienv, IntPtr native__this)
        {
            var request = Java.Lang.Object.GetObject<DVCSRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(request.RequestInfo);
        }

        public virtual unsafe DVCSRequestInfo RequestInfo
        {
            [Register("getRequestInfo", "()Lorg/spongycastle/dvcs/DVCSRequestInfo;", "GetGetRequestInfoHandler")]
            get
            {
                const string id = "getRequestInfo.()Lorg/spongycastle/dvcs/DVCSRequestInfo;";
                // The call is dispatched virtually, so an override of getRequestInfo in a Java
                // subclass is what runs.
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                return Java.Lang.Object.GetObject<DVCSRequestInfo>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetTransactionIdentifierHandler()
        {
            if (cb_getTransactionIdentifier == null)
                cb_getTransactionIdentifier = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTransactionIdentifier));
            return cb_getTransactionIdentifier;
        }

        static IntPtr n_GetTransactionIdentifier(IntPtr jnienv, IntPtr native__this)
        {
            var request = Java.Lang.Object.GetObject<DVCSRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the property virtually, like the other callbacks, so a managed override of
            // TransactionIdentifier answers the Java call.
            return JNIEnv.ToLocalJniHandle(request.TransactionIdentifier);
        }

        public virtual unsafe Org.Spongycastle.Asn1.X509.GeneralName TransactionIdentifier
        {
            [Register("getTransactionIdentifier", "()Lorg/spongycastle/asn1/x509/GeneralName;", "GetGetTransactionIdentifierHandler")]
            get
            {
                const string id = "getTransactionIdentifier.()Lorg/spongycastle/asn1/x509/GeneralName;";
                // The Java result is wrapped as an X.509 GeneralName, the last of the four getters
                // to follow this invoke-and-wrap pattern.
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.X509.GeneralName>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
