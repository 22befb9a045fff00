/*
 * Exposes a Java PEM writer object to managed code: each call turns its arguments into JNI handles
 * and invokes the matching writeObject method on the Java peer through the shared _members table.
 * The public constructor builds the Java object around a Java Writer and binds it to this wrapper,
 * after which either WriteObject overload can be called. When Java calls writeObject on an
 * instance whose managed subclass overrides it, the handler getters supply cached delegates. Their
 * n_ callbacks look up the managed peer and forward into the virtual WriteObject, so an override
 * runs for both managed and Java callers.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;
using Java.IO;

namespace Org.Spongycastle.Openssl {
    /// <summary>
    /// This class is obsoleted in this android platform.
    /// </summary>
    [global::System.Obsolete("This class is obsoleted in this android platform")]
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMWriter']"
    [global::Android.Runtime.Register("org/spongycastle/openssl/PEMWriter", DoNotGenerateAcw=true)]
    public class PEMWriter : global::Org.Spongycastle.Util.IO.Pem.PemWriter {
        /// <summary>
        /// Holds the callback delegate for the one-argument writeObject; the handler getter creates
        /// it on first request and returns the same delegate afterwards.
        /// </summary>
        private static Delegate cb_writeObject_Ljava_lang_Object_;
#pragma warning disable 0169
        private static Delegate cb_writeObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_;
#pragma warning restore 0169
        /// <summary>
        /// JNI class reference for org/spongycastle/openssl/PEMWriter, read from _members; new
        /// hides the base writer's class_ref so code naming this type resolves to this Java class
        /// and not the parent's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning this type's member table makes the base Java.Lang.Object helpers resolve
        /// methods and fields on PEMWriter's Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this wrapper's own Java class and managed type;
        /// the invoke helpers compare a caller's type against them to choose between virtual and
        /// nonvirtual Java dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether the wrapper takes over
        /// javaReference or leaves it with the caller, and no Java constructor runs.
        /// </summary>
        protected PEMWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMWriter']/constructor[@name='PEMWriter' and count(parameter)=1 and parameter[1][@type='java.io.Writer']]"
        [Register (".ctor", "(Ljava/io/Writer;)V", "")]
        public unsafe PEMWriter (global::Java.IO.Writer @out) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer was already attached during base construction,
            // so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null writer is passed to Java as a null reference.
            __args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
            // StartCreateInstance produces the Java object, SetHandle binds it to this wrapper and
            // takes over the local reference, and FinishCreateInstance completes construction; the
            // handle has to be set before the finish step so the instance is already registered.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/Writer;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/Writer;)V", this, __args);
        }

        static Delegate GetWriteObject_Ljava_lang_Object_Handler ()
        {
            if (cb_writeObject_Ljava_lang_Object_ == null)
                cb_writeObject_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteObject_Ljava_lang_Object_);
            return cb_writeObject_Ljava_lang_Object_;
        }

        static void n_WriteObject_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            // DoNotTransfer: these references belong to the calling Java frame, so the wrappers
            // must not release them.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PEMWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
            // Going through the virtual method is what lets a managed override receive calls that
            // start in Java.
            __this.WriteObject (obj);
        }
#pragma warning disable 0169
        static Delegate GetWriteObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_Handler ()
        {
            if (cb_writeObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_ == null)
                cb_writeObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_);
            return cb_writeObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_;
        }

        static void n_WriteObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj, IntPtr native_encryptor)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PEMWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
            var encryptor = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMEncryptor> (native_encryptor, JniHandleOwnership.DoNotTransfer);
            __this.WriteObject (obj, encryptor);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMWriter']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("writeObject", "(Ljava/lang/Object;)V", "GetWriteObject_Ljava_lang_Object_Handler")]
        public virtual unsafe void WriteObject (global::Java.Lang.Object obj)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
            // The string is name plus JNI descriptor; it has to match the Java method exactly or
            // the method lookup fails.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("writeObject.(Ljava/lang/Object;)V", this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMWriter']/method[@name='writeObject' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='org.spongycastle.openssl.PEMEncryptor']]"
        [Register ("writeObject", "(Ljava/lang/Object;Lorg/spongycastle/openssl/PEMEncryptor;)V", "GetWriteObject_Ljava_lang_Object_Lorg_spongycastle_openssl_PEMEncryptor_Handler")]
        public virtual unsafe void WriteObject (global::Java.Lang.Object obj, global::Org.Spongycastle.Openssl.IPEMEncryptor encryptor)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
            // Either argument may be null and reaches Java as a null reference.
            __args [1] = new JniArgumentValue ((encryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptor).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("writeObject.(Ljava/lang/Object;Lorg/spongycastle/openssl/PEMEncryptor;)V", this, __args);
        }

        /// <summary>
        /// Shared member table for this type; the constructor, both WriteObject overloads and the
        /// handle properties above all resolve their Java IDs through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/PEMWriter", typeof (PEMWriter));
    }
}
