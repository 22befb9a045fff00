/*
 * Wraps a Java certificate-path validation object so managed code can create it, copy it, reset it
 * and run its validate step through JNI. Each public method packs its arguments into JNI values
 * and invokes the Java method of the same signature on the wrapped object. Each static n_ method
 * goes the other way: Java calls it, it looks up the managed wrapper, and it forwards to the
 * virtual method so that managed overrides run. The static Get…Handler methods build those
 * callback delegates on first use and keep them in the cb_ fields.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.X500;
using Org.Spongycastle.Util;

namespace Org.Spongycastle.Cert.Path.Validations;

[Register("org/spongycastle/cert/path/validations/CRLValidation", DoNotGenerateAcw = true)]
public class CRLValidation : Java.Lang.Object, ICertPathValidation, IMemoable
{
    /// <summary>
    /// Shared JNI lookup for the Java class named here; every property, constructor and method
    /// below resolves its Java class and method IDs through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/path/validations/CRLValidation", typeof(CRLValidation));

    /// <summary>
    /// Callback delegates, null until their Get…Handler method first runs, then kept so later
    /// requests reuse the same delegate.
    /// </summary>
    static Delegate cb_copy;
    static Delegate cb_reset_Lorg_spongycastle_util_Memoable_;
    static Delegate cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;

    /// <summary>
    /// Handle of the Java class object, read from the shared member lookup.
    /// </summary>
    internal static IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    /// <summary>
    /// Tells the base wrapper which Java class and managed type this binding stands for.
    /// </summary>
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
    /// reference or only borrows it.
    /// </summary>
    protected CRLValidation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/util/Store;)V", "")]
    public unsafe CRLValidation(X500Name trustAnchorName, IStore crls) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/util/Store;)V";

        // A handle that is already set means the Java object exists, so returning here avoids
        // creating a second one.
        if (Handle != IntPtr.Zero)
            return;

        JniArgumentValue* __args = stackalloc JniArgumentValue[2];
        // A null name is passed as a zero handle, which Java receives as null.
        __args[0] = new JniArgumentValue(trustAnchorName == null ? IntPtr.Zero : trustAnchorName.Handle);
        // The store is cast to Java.Lang.Object to reach its handle, so an IStore that is not a
        // Java.Lang.Object makes this cast throw InvalidCastException.
        __args[1] = new JniArgumentValue(crls == null ? IntPtr.Zero : ((Java.Lang.Object)crls).Handle);
        // Creation is split in two: the Java object is created, its local reference is handed to
        // this wrapper by SetHandle, and only then is construction finished with the same
        // signature and arguments.
        var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
    }

    /// <summary>
    /// Named in the Register attribute on Copy, which is how the runtime finds this delegate for
    /// the Java copy method.
    /// </summary>
    static Delegate GetCopyHandler()
    {
        if (cb_copy == null)
            cb_copy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Copy));
        return cb_copy;
    }

    /// <summary>
    /// Runs when Java calls copy: it finds the wrapper without taking over the this reference,
    /// calls the virtual Copy, and returns the result as a new local reference.
    /// </summary>
    static IntPtr n_Copy(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<CRLValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(__this.Copy());
    }

    [Register("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler")]
    public virtual unsafe IMemoable Copy()
    {
        const string __id = "copy.()Lorg/spongycastle/util/Memoable;";
        // No arguments, so null is passed; the virtual call dispatches to any Java override.
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
        // TransferLocalRef lets the returned wrapper own and release the local reference from the
        // call.
        return Java.Lang.Object.GetObject<IMemoable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler()
    {
        if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
            cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Reset_Lorg_spongycastle_util_Memoable_));
        return cb_reset_Lorg_spongycastle_util_Memoable_;
    }

    /// <summary>
    /// Both references are only borrowed, and Reset receives the other object as IMemoable.
    /// </summary>
    static void n_Reset_Lorg_spongycastle_util_Memoable_(IntPtr jnienv, IntPtr native__this, IntPtr native_other)
    {
        var __this = Java.Lang.Object.GetObject<CRLValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var other = Java.Lang.Object.GetObject<IMemoable>(native_other, JniHandleOwnership.DoNotTransfer);
        __this.Reset(other);
    }

    [Register("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler")]
    public virtual unsafe void Reset(IMemoable other)
    {
        const string __id = "reset.(Lorg/spongycastle/util/Memoable;)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // Same cast as in the constructor: a null other becomes a zero handle, and a
        // non-Java.Lang.Object implementation throws.
        __args[0] = new JniArgumentValue(other == null ? IntPtr.Zero : ((Java.Lang.Object)other).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
    }

    static Delegate GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler()
    {
        if (cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
            cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_));
        return cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
    }

    /// <summary>
    /// Java entry point for validate: it resolves the wrapper, the context and the certificate from
    /// borrowed references, then calls the virtual Validate.
    /// </summary>
    static void n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_certificate)
    {
        var __this = Java.Lang.Object.GetObject<CRLValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var context = Java.Lang.Object.GetObject<CertPathValidationContext>(native_context, JniHandleOwnership.DoNotTransfer);
        var certificate = Java.Lang.Object.GetObject<X509CertificateHolder>(native_certificate, JniHandleOwnership.DoNotTransfer);
        __this.Validate(context, certificate);
    }

    [Register("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
    public virtual unsafe void Validate(CertPathValidationContext context, X509CertificateHolder certificate)
    {
        const string __id = "validate.(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[2];
        // Null context or certificate is sent as a Java null rather than rejected here.
        __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
        __args[1] = new JniArgumentValue(certificate == null ? IntPtr.Zero : certificate.Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
    }
}
