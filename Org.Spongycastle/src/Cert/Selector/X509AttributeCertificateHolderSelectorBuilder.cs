/*
 * Lets managed code drive a Java builder object over JNI: callers set criteria (holder, issuer,
 * serial number, validity date, target names and groups) and then call Build to get a selector
 * object from the Java side. Each public method packs its argument into a one-slot JNI argument
 * array and calls the Java method of the same name through the shared _members table. No criteria
 * are held in managed fields; all builder state lives in the Java instance. Each static n_ method
 * runs the other way: Java calls it through the handler named in the Register attribute, and it
 * looks up the managed wrappers and calls the virtual method, so a managed override runs. Handler
 * delegates are created on first request and cached in static fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Android.Runtime;

using Java.Interop;
using Java.Lang;

using Org.Spongycastle.Asn1.X509;

namespace Org.Spongycastle.Cert.Selector {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']"
    [global::Android.Runtime.Register("org/spongycastle/cert/selector/X509AttributeCertificateHolderSelectorBuilder", DoNotGenerateAcw=true)]
    public class X509AttributeCertificateHolderSelectorBuilder : global::Java.Lang.Object {
        /// <summary>
        /// Returns the JNI class handle taken from the peer-member table. It resolves through the
        /// same _members object that every call below uses.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this class's member table, so base-class lookups resolve
        /// against this Java class rather than a parent's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the Java class handle for this binding. The Java.Lang.Object base uses it,
        /// together with ThresholdType, when deciding how to dispatch calls for this instance.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type registered with _members. It pairs with ThresholdClass above.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer value
        /// tells the base class whether it now owns javaReference or must leave it to the caller.
        /// </summary>
        protected X509AttributeCertificateHolderSelectorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Static table keyed by the Java class name. Every __id string below is looked up through
        /// it to find a JNI method ID, so the names and signatures in those strings must match the
        /// Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/selector/X509AttributeCertificateHolderSelectorBuilder", typeof (X509AttributeCertificateHolderSelectorBuilder));
        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/constructor[@name='X509AttributeCertificateHolderSelectorBuilder' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe X509AttributeCertificateHolderSelectorBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set when construction came from the Java side. Returning
            // here avoids creating a second Java object for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Starts creating a Java instance through the no-argument constructor signature "()V".
            // Passing GetType() rather than this class lets a managed subclass be tied to its own
            // Java type.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef means the wrapper takes over the local reference returned by
            // creation, so it is not released separately here.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes the two-step creation begun above, using the same "()V" signature. The
            // handle is already attached to this wrapper by the time this runs.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed addTargetGroup callback. It stays null until the
        /// handler getter first runs.
        /// </summary>
        static Delegate cb_addTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on AddTargetGroup names this method. It supplies the delegate the
        /// runtime binds to the Java method so that Java calls can reach a managed override.
        /// </summary>
        static Delegate GetAddTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_Handler ()
        {
            // The delegate is built only on the first request; later calls return the cached
            // instance.
            if (cb_addTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_ == null)
                cb_addTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_);
            return cb_addTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_;
        }

        /// <summary>
        /// Entry point for calls from Java. DoNotTransfer is used for both handles because the Java
        /// caller still owns those references during the call.
        /// </summary>
        static void n_AddTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_group)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var group = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.GeneralName> (native_group, JniHandleOwnership.DoNotTransfer);
            // Calls through the virtual method, so a subclass override of AddTargetGroup is what
            // actually runs.
            __this.AddTargetGroup (group);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='addTargetGroup' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.GeneralName']]"
        [Register ("addTargetGroup", "(Lorg/spongycastle/asn1/x509/GeneralName;)V", "GetAddTargetGroup_Lorg_spongycastle_asn1_x509_GeneralName_Handler")]
        public virtual unsafe void AddTargetGroup (global::Org.Spongycastle.Asn1.X509.GeneralName group)
        {
            // The key combines the Java method name with its JNI signature; _members uses it to
            // find the method ID.
            const string __id = "addTargetGroup.(Lorg/spongycastle/asn1/x509/GeneralName;)V";
            try {
                // A one-element argument array on the stack, matching the single parameter in the
                // signature, so no heap allocation is needed.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null group is passed as IntPtr.Zero, which Java receives as null. Any other
                // value passes its existing Java handle.
                __args [0] = new JniArgumentValue ((group == null) ? IntPtr.Zero : ((global::Java.Lang.Object) group).Handle);
                // A virtual JNI call, so any override in the Java class is honoured.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the group wrapper reachable until the Java call returns, so its handle is
                // not released by finalization while Java is still reading it.
                GC.KeepAlive (group);
            }
        }

        /// <summary>
        /// Cached delegate for the addTargetName callback, filled on first use.
        /// </summary>
        static Delegate cb_addTargetName_Lorg_spongycastle_asn1_x509_GeneralName_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of AddTargetName; returns the cached delegate and
        /// creates it if it is missing.
        /// </summary>
        static Delegate GetAddTargetName_Lorg_spongycastle_asn1_x509_GeneralName_Handler ()
        {
            if (cb_addTargetName_Lorg_spongycastle_asn1_x509_GeneralName_ == null)
                cb_addTargetName_Lorg_spongycastle_asn1_x509_GeneralName_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTargetName_Lorg_spongycastle_asn1_x509_GeneralName_);
            return cb_addTargetName_Lorg_spongycastle_asn1_x509_GeneralName_;
        }

        /// <summary>
        /// Java-side entry point. It wraps the receiver and the GeneralName argument without taking
        /// ownership of either reference.
        /// </summary>
        static void n_AddTargetName_Lorg_spongycastle_asn1_x509_GeneralName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var name = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.GeneralName> (native_name, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch, so a managed override of AddTargetName receives the call.
            __this.AddTargetName (name);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='addTargetName' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.GeneralName']]"
        [Register ("addTargetName", "(Lorg/spongycastle/asn1/x509/GeneralName;)V", "GetAddTargetName_Lorg_spongycastle_asn1_x509_GeneralName_Handler")]
        public virtual unsafe void AddTargetName (global::Org.Spongycastle.Asn1.X509.GeneralName name)
        {
            // The Java method name plus JNI signature, used as the lookup key in _members.
            const string __id = "addTargetName.(Lorg/spongycastle/asn1/x509/GeneralName;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null becomes IntPtr.Zero, so Java sees a null GeneralName.
                __args [0] = new JniArgumentValue ((name == null) ? IntPtr.Zero : ((global::Java.Lang.Object) name).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the name wrapper alive across the JNI call so its handle stays valid.
                GC.KeepAlive (name);
            }
        }

        /// <summary>
        /// Cached delegate for the build callback. The _JniMarshal_PP_L cast below matches a call
        /// with no arguments that returns an object.
        /// </summary>
        static Delegate cb_build;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by the Register attribute on Build; lazily creates the handler and reuses it.
        /// </summary>
        static Delegate GetBuildHandler ()
        {
            if (cb_build == null)
                cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
            return cb_build;
        }

        /// <summary>
        /// Called from Java. It returns the selector to Java as a raw JNI handle.
        /// </summary>
        static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed result into a local JNI reference, which is what a native
            // method must hand back to its Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Build ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='build' and count(parameter)=0]"
        [Register ("build", "()Lorg/spongycastle/cert/selector/X509AttributeCertificateHolderSelector;", "GetBuildHandler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector Build ()
        {
            // The signature shows Build takes no arguments and returns a Java
            // X509AttributeCertificateHolderSelector.
            const string __id = "build.()Lorg/spongycastle/cert/selector/X509AttributeCertificateHolderSelector;";
            try {
                // Passes null for the arguments because there are none. TransferLocalRef makes the
                // returned wrapper own the local reference that the call produced.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for the setAttributeCert callback.
        /// </summary>
        static Delegate cb_setAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_;
#pragma warning disable 0169
        /// <summary>
        /// The handler getter named in SetAttributeCert's Register attribute; it builds the
        /// delegate once.
        /// </summary>
        static Delegate GetSetAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_Handler ()
        {
            if (cb_setAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_ == null)
                cb_setAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_);
            return cb_setAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_;
        }

        /// <summary>
        /// Java-to-managed path: it wraps the X509AttributeCertificateHolder handle without taking
        /// ownership and forwards it to the virtual setter.
        /// </summary>
        static void n_SetAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributeCert)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var attributeCert = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (native_attributeCert, JniHandleOwnership.DoNotTransfer);
            __this.SetAttributeCert (attributeCert);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setAttributeCert' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509AttributeCertificateHolder']]"
        [Register ("setAttributeCert", "(Lorg/spongycastle/cert/X509AttributeCertificateHolder;)V", "GetSetAttributeCert_Lorg_spongycastle_cert_X509AttributeCertificateHolder_Handler")]
        public virtual unsafe void SetAttributeCert (global::Org.Spongycastle.Cert.X509AttributeCertificateHolder attributeCert)
        {
            // Lookup key: the Java method name and its one-parameter void signature.
            const string __id = "setAttributeCert.(Lorg/spongycastle/cert/X509AttributeCertificateHolder;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null certificate becomes IntPtr.Zero, a Java null.
                __args [0] = new JniArgumentValue ((attributeCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeCert).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Prevents the certificate wrapper from being collected before Java has finished
                // using its handle.
                GC.KeepAlive (attributeCert);
            }
        }

        /// <summary>
        /// Cached delegate for the setAttributeCertificateValid callback.
        /// </summary>
        static Delegate cb_setAttributeCertificateValid_Ljava_util_Date_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the handler named in the Register attribute below.
        /// </summary>
        static Delegate GetSetAttributeCertificateValid_Ljava_util_Date_Handler ()
        {
            if (cb_setAttributeCertificateValid_Ljava_util_Date_ == null)
                cb_setAttributeCertificateValid_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAttributeCertificateValid_Ljava_util_Date_);
            return cb_setAttributeCertificateValid_Ljava_util_Date_;
        }

        /// <summary>
        /// Wraps the incoming java.util.Date handle as a Java.Util.Date without taking ownership,
        /// then dispatches to the virtual method.
        /// </summary>
        static void n_SetAttributeCertificateValid_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributeCertificateValid)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var attributeCertificateValid = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_attributeCertificateValid, JniHandleOwnership.DoNotTransfer);
            __this.SetAttributeCertificateValid (attributeCertificateValid);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setAttributeCertificateValid' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        [Register ("setAttributeCertificateValid", "(Ljava/util/Date;)V", "GetSetAttributeCertificateValid_Ljava_util_Date_Handler")]
        public virtual unsafe void SetAttributeCertificateValid (global::Java.Util.Date attributeCertificateValid)
        {
            // The signature takes a java.util.Date, so callers pass a Java.Util.Date wrapper
            // rather than a System.DateTime.
            const string __id = "setAttributeCertificateValid.(Ljava/util/Date;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null maps to IntPtr.Zero, passing a Java null date.
                __args [0] = new JniArgumentValue ((attributeCertificateValid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeCertificateValid).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the Date wrapper alive until the JNI call completes.
                GC.KeepAlive (attributeCertificateValid);
            }
        }

        /// <summary>
        /// Cached delegate for the setHolder callback.
        /// </summary>
        static Delegate cb_setHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached setHolder handler, creating it on first request.
        /// </summary>
        static Delegate GetSetHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_Handler ()
        {
            if (cb_setHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_ == null)
                cb_setHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_);
            return cb_setHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_;
        }

        /// <summary>
        /// Called from Java. It wraps the AttributeCertificateHolder argument without owning it and
        /// forwards it to the virtual SetHolder.
        /// </summary>
        static void n_SetHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holder)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var holder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.AttributeCertificateHolder> (native_holder, JniHandleOwnership.DoNotTransfer);
            __this.SetHolder (holder);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setHolder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.AttributeCertificateHolder']]"
        [Register ("setHolder", "(Lorg/spongycastle/cert/AttributeCertificateHolder;)V", "GetSetHolder_Lorg_spongycastle_cert_AttributeCertificateHolder_Handler")]
        public virtual unsafe void SetHolder (global::Org.Spongycastle.Cert.AttributeCertificateHolder holder)
        {
            // The name and signature key for setHolder, whose single parameter is an
            // AttributeCertificateHolder.
            const string __id = "setHolder.(Lorg/spongycastle/cert/AttributeCertificateHolder;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // IntPtr.Zero stands in for a null holder on the Java side.
                __args [0] = new JniArgumentValue ((holder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the holder wrapper reachable across the call.
                GC.KeepAlive (holder);
            }
        }

        /// <summary>
        /// Cached delegate for the setIssuer callback.
        /// </summary>
        static Delegate cb_setIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the handler named in SetIssuer's Register attribute.
        /// </summary>
        static Delegate GetSetIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_Handler ()
        {
            if (cb_setIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_ == null)
                cb_setIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_);
            return cb_setIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_;
        }

        /// <summary>
        /// Java entry point that wraps the AttributeCertificateIssuer handle and calls the virtual
        /// SetIssuer.
        /// </summary>
        static void n_SetIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_issuer)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var issuer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.AttributeCertificateIssuer> (native_issuer, JniHandleOwnership.DoNotTransfer);
            __this.SetIssuer (issuer);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setIssuer' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.AttributeCertificateIssuer']]"
        [Register ("setIssuer", "(Lorg/spongycastle/cert/AttributeCertificateIssuer;)V", "GetSetIssuer_Lorg_spongycastle_cert_AttributeCertificateIssuer_Handler")]
        public virtual unsafe void SetIssuer (global::Org.Spongycastle.Cert.AttributeCertificateIssuer issuer)
        {
            // The name and signature key for setIssuer in the _members table.
            const string __id = "setIssuer.(Lorg/spongycastle/cert/AttributeCertificateIssuer;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null issuer becomes IntPtr.Zero.
                __args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the issuer wrapper alive for the duration of the JNI call.
                GC.KeepAlive (issuer);
            }
        }

        /// <summary>
        /// Cached delegate for the setSerialNumber callback.
        /// </summary>
        static Delegate cb_setSerialNumber_Ljava_math_BigInteger_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the setSerialNumber handler once and returns it afterwards.
        /// </summary>
        static Delegate GetSetSerialNumber_Ljava_math_BigInteger_Handler ()
        {
            if (cb_setSerialNumber_Ljava_math_BigInteger_ == null)
                cb_setSerialNumber_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSerialNumber_Ljava_math_BigInteger_);
            return cb_setSerialNumber_Ljava_math_BigInteger_;
        }

        /// <summary>
        /// Wraps the incoming Java BigInteger handle as Java.Math.BigInteger and dispatches to the
        /// virtual setter.
        /// </summary>
        static void n_SetSerialNumber_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serialNumber)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
            __this.SetSerialNumber (serialNumber);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setSerialNumber' and count(parameter)=1 and parameter[1][@type='java.math.BigInteger']]"
        [Register ("setSerialNumber", "(Ljava/math/BigInteger;)V", "GetSetSerialNumber_Ljava_math_BigInteger_Handler")]
        public virtual unsafe void SetSerialNumber (global::Java.Math.BigInteger serialNumber)
        {
            // The parameter type is java.math.BigInteger, so a System.Numerics value has to be
            // converted into a Java.Math.BigInteger before the call.
            const string __id = "setSerialNumber.(Ljava/math/BigInteger;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null serial number is sent as IntPtr.Zero.
                __args [0] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the BigInteger wrapper alive until Java returns.
                GC.KeepAlive (serialNumber);
            }
        }

        /// <summary>
        /// Cached delegate for the setTargetGroups callback.
        /// </summary>
        static Delegate cb_setTargetGroups_Ljava_util_Collection_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the handler named in SetTargetGroups' Register attribute.
        /// </summary>
        static Delegate GetSetTargetGroups_Ljava_util_Collection_Handler ()
        {
            if (cb_setTargetGroups_Ljava_util_Collection_ == null)
                cb_setTargetGroups_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTargetGroups_Ljava_util_Collection_);
            return cb_setTargetGroups_Ljava_util_Collection_;
        }

        /// <summary>
        /// The incoming java.util.Collection is exposed to managed code as an ICollection wrapper
        /// around the Java handle, without taking ownership.
        /// </summary>
        static void n_SetTargetGroups_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_names)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var names = global::Android.Runtime.JavaCollection.FromJniHandle (native_names, JniHandleOwnership.DoNotTransfer);
            __this.SetTargetGroups (names);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setTargetGroups' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
        [Register ("setTargetGroups", "(Ljava/util/Collection;)V", "GetSetTargetGroups_Ljava_util_Collection_Handler")]
        public virtual unsafe void SetTargetGroups (global::System.Collections.ICollection names)
        {
            // Unlike the object setters, this one takes a .NET ICollection, which has to be turned
            // into a Java collection before the call.
            const string __id = "setTargetGroups.(Ljava/util/Collection;)V";
            // Produces a local JNI reference to a java.util.Collection for names. This reference
            // belongs to this method and is released in the finally block below.
            IntPtr native_names = global::Android.Runtime.JavaCollection.ToLocalJniHandle (names);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_names);
                // The Java method receives the collection through that converted local reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Deletes the local reference in finally, so it is released even if the Java call
                // throws. No GC.KeepAlive is needed because the call uses this separate reference.
                JNIEnv.DeleteLocalRef (native_names);
            }
        }

        /// <summary>
        /// Cached delegate for the setTargetNames callback.
        /// </summary>
        static Delegate cb_setTargetNames_Ljava_util_Collection_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the setTargetNames handler, building it on first request.
        /// </summary>
        static Delegate GetSetTargetNames_Ljava_util_Collection_Handler ()
        {
            if (cb_setTargetNames_Ljava_util_Collection_ == null)
                cb_setTargetNames_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTargetNames_Ljava_util_Collection_);
            return cb_setTargetNames_Ljava_util_Collection_;
        }

        /// <summary>
        /// Wraps the Java collection handle as an ICollection without owning it and forwards it to
        /// the virtual SetTargetNames.
        /// </summary>
        static void n_SetTargetNames_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_names)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelectorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var names = global::Android.Runtime.JavaCollection.FromJniHandle (native_names, JniHandleOwnership.DoNotTransfer);
            __this.SetTargetNames (names);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelectorBuilder']/method[@name='setTargetNames' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
        [Register ("setTargetNames", "(Ljava/util/Collection;)V", "GetSetTargetNames_Ljava_util_Collection_Handler")]
        public virtual unsafe void SetTargetNames (global::System.Collections.ICollection names)
        {
            // The name and signature key for setTargetNames, which takes a java.util.Collection.
            const string __id = "setTargetNames.(Ljava/util/Collection;)V";
            // Converts names into a local Java collection reference that this method owns until
            // the finally block.
            IntPtr native_names = global::Android.Runtime.JavaCollection.ToLocalJniHandle (names);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_names);
                // Invokes the Java method with the converted collection handle.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Releases the local reference on every path, including when the Java call throws.
                JNIEnv.DeleteLocalRef (native_names);
            }
        }
    }
}
