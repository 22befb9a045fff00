/*
 * Wraps a Java CMSTypedStream object so managed code can build one from a .NET Stream, with an
 * optional content type (a string or an ASN1ObjectIdentifier) and an optional buffer size. It can
 * then read the content stream and type back, or drain the stream. Every constructor, property and
 * method looks up its Java member through the one static _members table, keyed by JNI signature
 * strings. Streams reach Java through InputStreamAdapter and come back through InputStreamInvoker.
 * The static n_* callbacks carry calls from Java into the virtual members, so a managed override
 * of ContentStream, ContentType or Drain runs for calls that start on the Java side.
 */
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1;
using System;
using System.IO;

namespace Org.Spongycastle.Cms
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']"
    [global::Android.Runtime.Register("org/spongycastle/cms/CMSTypedStream", DoNotGenerateAcw = true)]
    public class CMSTypedStream : global::Java.Lang.Object
    {


        /// <summary>
        /// Maps the Java object's protected _in field to a managed Stream. Each get and each set
        /// crosses JNI, and no copy is kept on the managed side, so two gets may return two
        /// different wrappers.
        /// </summary>
        [global::Android.Runtime.Register("_in")]
        protected System.IO.Stream In
        {
            get
            {
                // The field is found by its name plus the JNI descriptor of java.io.InputStream.
                // If the descriptor is wrong, the lookup fails at run time rather than at compile
                // time.
                global::Java.Interop.JniObjectReference __h = _members.InstanceFields.GetObjectValue("_in.Ljava/io/InputStream;", this);
                // TransferLocalRef hands the local reference to the invoker, so this getter does
                // not delete it.
                return global::Android.Runtime.InputStreamInvoker.FromJniHandle(__h.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Gives a local JNI reference to a Java InputStream that wraps the managed stream.
                // The Java field then holds its own reference to that object.
                var native_value = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("_in.Ljava/io/InputStream;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    // Runs in finally, so the temporary local reference is released even when
                    // SetValue throws. Repeated sets therefore do not fill the JNI local reference
                    // table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Handle of the Java class resolved through _members. It hides the inherited class_ref, so
        /// code in this assembly gets this class rather than the base class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Per-class table that resolves and caches the Java class and its members. Every signature
        /// string used below must match the Java declaration exactly, or that call fails when it
        /// first runs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/CMSTypedStream", typeof(CMSTypedStream));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base this class's Java type. ThresholdType below gives its
        /// managed type.
        /// </summary>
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
        /// Wraps a Java object that already exists, such as a returned handle. The transfer value
        /// says whether this wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected CMSTypedStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/constructor[@name='CMSTypedStream' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register(".ctor", "(Ljava/io/InputStream;)V", "")]
        public unsafe CMSTypedStream(System.IO.Stream @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already bound, as when Java code constructs a
            // managed subclass. In that case no second Java object may be created, so the
            // constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;

            var native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@in);
            try
            {
                // The argument buffer is on the stack, with one slot per Java parameter in
                // signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue(native_in);
                // Three steps, in this order. StartCreateInstance allocates the Java object for
                // GetType(), so a subclass gets its own Java type. SetHandle binds it to this
                // wrapper and takes over the local reference. FinishCreateInstance then runs the
                // Java constructor. The wrapper is bound before the constructor body runs, so
                // callbacks from that body can find it.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/io/InputStream;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/io/InputStream;)V", this, __args);
            }
            finally
            {
                // Frees only the temporary adapter reference. The new Java object keeps whatever
                // reference it stored.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_in);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/constructor[@name='CMSTypedStream' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream']]"
        [Register(".ctor", "(Ljava/lang/String;Ljava/io/InputStream;)V", "")]
        public unsafe CMSTypedStream(string oid, System.IO.Stream @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The oid text is copied into a new Java string as a local reference, which the
            // finally block frees later.
            var native_oid = JNIEnv.NewString(oid);
            var native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@in);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue(native_oid);
                __args [1] = new JniArgumentValue(native_in);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/io/InputStream;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/io/InputStream;)V", this, __args);
            }
            finally
            {
                // Both temporary local references are freed whether construction succeeds or
                // throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_oid);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_in);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/constructor[@name='CMSTypedStream' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='int']]"
        [Register(".ctor", "(Ljava/lang/String;Ljava/io/InputStream;I)V", "")]
        public unsafe CMSTypedStream(string oid, System.IO.Stream @in, int bufSize) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var native_oid = JNIEnv.NewString(oid);
            var native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@in);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args [0] = new JniArgumentValue(native_oid);
                __args [1] = new JniArgumentValue(native_in);
                // bufSize is passed as a Java int exactly as given. No range check is made here.
                __args [2] = new JniArgumentValue(bufSize);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/io/InputStream;I)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/io/InputStream;I)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_oid);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_in);
            }
        }



        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/constructor[@name='CMSTypedStream' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
        [Register(".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
        protected unsafe CMSTypedStream(global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null oid becomes a null Java reference. Otherwise the existing handle of the oid's
            // peer is borrowed, not duplicated. So nothing needs freeing, and this constructor has
            // no try/finally.
            __args [0] = new JniArgumentValue(oid == null ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/constructor[@name='CMSTypedStream' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='java.io.InputStream']]"
        [Register(".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/InputStream;)V", "")]
        public unsafe CMSTypedStream(global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, System.IO.Stream @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@in);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Same null-to-zero rule as above. Only native_in is a new local reference, so it
                // is the only one deleted.
                __args [0] = new JniArgumentValue(oid == null ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
                __args [1] = new JniArgumentValue(native_in);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/InputStream;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/InputStream;)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_in);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/constructor[@name='CMSTypedStream' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='int']]"
        [Register(".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/InputStream;I)V", "")]
        public unsafe CMSTypedStream(global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, System.IO.Stream @in, int bufSize) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@in);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // The oid handle is borrowed as above. bufSize is forwarded as given.
                __args [0] = new JniArgumentValue(oid == null ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
                __args [1] = new JniArgumentValue(native_in);
                __args [2] = new JniArgumentValue(bufSize);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/InputStream;I)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/InputStream;I)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_in);
            }
        }







        /// <summary>
        /// Holds the Java-to-managed callback for getContentStream. It is created on first request
        /// and then reused.
        /// </summary>
        static Delegate cb_getContentStream;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in ContentStream's Register attribute. The runtime asks for this
        /// delegate when it registers native methods for a managed subclass.
        /// </summary>
        static Delegate GetGetContentStreamHandler()
        {
            if (cb_getContentStream == null)
                cb_getContentStream = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetContentStream);
            return cb_getContentStream;
        }

        /// <summary>
        /// Called from Java. It finds the managed wrapper for the Java object without taking its
        /// reference and reads the virtual ContentStream, so an override runs. It then returns a
        /// new local InputStream reference for the Java caller.
        /// </summary>
        static IntPtr n_GetContentStream(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Cms.CMSTypedStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSTypedStream>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.ContentStream);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.IO.Stream ContentStream
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/method[@name='getContentStream' and count(parameter)=0]"
            [Register("getContentStream", "()Ljava/io/InputStream;", "GetGetContentStreamHandler")]
            get
            {
                const string __id = "getContentStream.()Ljava/io/InputStream;";
                // Calls Java getContentStream as a virtual method with no arguments. The resulting
                // reference goes to the invoker, which owns it.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.InputStreamInvoker.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback cache for getContentType, filled on first use.
        /// </summary>
        static Delegate cb_getContentType;
#pragma warning disable 0169
        static Delegate GetGetContentTypeHandler()
        {
            if (cb_getContentType == null)
                cb_getContentType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetContentType);
            return cb_getContentType;
        }

        /// <summary>
        /// The Java-side entry for getContentType reads the virtual ContentType property and
        /// returns its handle as a fresh local reference.
        /// </summary>
        static IntPtr n_GetContentType(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Cms.CMSTypedStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSTypedStream>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ContentType);
        }
#pragma warning restore 0169

        public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ContentType
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/method[@name='getContentType' and count(parameter)=0]"
            [Register("getContentType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetContentTypeHandler")]
            get
            {
                const string __id = "getContentType.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetObject takes the returned local reference and gives a managed
                // ASN1ObjectIdentifier wrapper for it.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback cache for drain, filled on first use.
        /// </summary>
        static Delegate cb_drain;
#pragma warning disable 0169
        static Delegate GetDrainHandler()
        {
            if (cb_drain == null)
                cb_drain = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Drain);
            return cb_drain;
        }

        /// <summary>
        /// The Java-side entry for drain forwards to the virtual Drain, so a managed override runs.
        /// </summary>
        static void n_Drain(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Cms.CMSTypedStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSTypedStream>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Drain();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSTypedStream']/method[@name='drain' and count(parameter)=0]"
        [Register("drain", "()V", "GetDrainHandler")]
        public virtual unsafe void Drain()
        {
            const string __id = "drain.()V";
            // Calls Java drain with no arguments and no result. Any Java exception surfaces from
            // this call.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

    }
}
