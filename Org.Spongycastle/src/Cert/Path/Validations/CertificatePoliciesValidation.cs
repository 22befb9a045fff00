/*
 * Wraps a Java certificate-policies validation object so managed code can copy it, reset it and
 * run its validate step through JNI. Its only constructor wraps an existing Java reference, so
 * within this document instances come from CertificatePoliciesValidationBuilder.Build. Public
 * methods invoke the Java method of the same signature. The static n_ callbacks let Java calls
 * reach managed overrides, and each callback delegate is built once on request and kept in a cb_
 * field.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Util;

namespace Org.Spongycastle.Cert.Path.Validations;

[Register("org/spongycastle/cert/path/validations/CertificatePoliciesValidation", DoNotGenerateAcw = true)]
public class CertificatePoliciesValidation : Java.Lang.Object, ICertPathValidation, IMemoable
{
    /// <summary>
    /// Member lookup for this Java class; all JNI calls below use it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/path/validations/CertificatePoliciesValidation", typeof(CertificatePoliciesValidation));

    /// <summary>
    /// Lazily filled callback delegates, one for each overridable Java method.
    /// </summary>
    static Delegate cb_copy;
    static Delegate cb_reset_Lorg_spongycastle_util_Memoable_;
    static Delegate cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;

    /// <summary>
    /// Class handle, taken from the same member lookup as ThresholdClass.
    /// </summary>
    internal static IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// The only constructor: it wraps a Java reference already created elsewhere, for example the
    /// one returned from the builder's Build.
    /// </summary>
    protected CertificatePoliciesValidation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Found through the Register attribute on Copy; creates the delegate only the first time.
    /// </summary>
    static Delegate GetCopyHandler()
    {
        if (cb_copy == null)
            cb_copy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Copy));
        return cb_copy;
    }

    /// <summary>
    /// Handles a Java copy call by dispatching to the virtual Copy and converting the managed
    /// result to a local JNI reference.
    /// </summary>
    static IntPtr n_Copy(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(__this.Copy());
    }

    [Register("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler")]
    public virtual unsafe IMemoable Copy()
    {
        const string __id = "copy.()Lorg/spongycastle/util/Memoable;";
        // Calls the Java copy with no arguments; the result comes back as a raw local reference.
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
        // The new wrapper takes ownership of the returned local reference.
        return Java.Lang.Object.GetObject<IMemoable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler()
    {
        if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
            cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Reset_Lorg_spongycastle_util_Memoable_));
        return cb_reset_Lorg_spongycastle_util_Memoable_;
    }

    /// <summary>
    /// Both incoming references are borrowed, so neither wrapper releases them.
    /// </summary>
    static void n_Reset_Lorg_spongycastle_util_Memoable_(IntPtr jnienv, IntPtr native__this, IntPtr native_other)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var other = Java.Lang.Object.GetObject<IMemoable>(native_other, JniHandleOwnership.DoNotTransfer);
        __this.Reset(other);
    }

    [Register("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler")]
    public virtual unsafe void Reset(IMemoable other)
    {
        const string __id = "reset.(Lorg/spongycastle/util/Memoable;)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // A null other maps to a zero handle; other must be a Java.Lang.Object for the cast to
        // succeed.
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
    /// Java-to-managed path for validate; the context and certificate arrive as raw references and
    /// are wrapped before the virtual Validate runs.
    /// </summary>
    static void n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_certificate)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var context = Java.Lang.Object.GetObject<CertPathValidationContext>(native_context, JniHandleOwnership.DoNotTransfer);
        var certificate = Java.Lang.Object.GetObject<X509CertificateHolder>(native_certificate, JniHandleOwnership.DoNotTransfer);
        __this.Validate(context, certificate);
    }

    [Register("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
    public virtual unsafe void Validate(CertPathValidationContext context, X509CertificateHolder certificate)
    {
        const string __id = "validate.(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[2];
        // Nulls are passed through as Java nulls; this wrapper does no argument checks of its own.
        __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
        __args[1] = new JniArgumentValue(certificate == null ? IntPtr.Zero : certificate.Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
    }
}
