/*
 * Wraps a Java builder that produces CertificatePoliciesValidation objects. The constructor
 * creates the Java builder, and the three boolean setters and both Build overloads call methods on
 * that same Java object. Build takes either an int or a CertPath and wraps the returned Java
 * validation in a managed CertificatePoliciesValidation. As in the validation wrappers, the static
 * n_ methods let Java calls reach managed overrides, and the delegates for them are created on
 * first request and cached in the cb_ fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Path.Validations;

[Register("org/spongycastle/cert/path/validations/CertificatePoliciesValidationBuilder", DoNotGenerateAcw = true)]
public class CertificatePoliciesValidationBuilder : Java.Lang.Object
{
    /// <summary>
    /// Member lookup for the Java builder class, shared by every call in this wrapper.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/path/validations/CertificatePoliciesValidationBuilder", typeof(CertificatePoliciesValidationBuilder));

    /// <summary>
    /// One cached delegate for each overridable Java method; both build overloads get separate
    /// fields because their JNI signatures differ.
    /// </summary>
    static Delegate cb_build_I;
    static Delegate cb_build_Lorg_spongycastle_cert_path_CertPath_;
    static Delegate cb_setAnyPolicyInhibited_Z;
    static Delegate cb_setExplicitPolicyRequired_Z;
    static Delegate cb_setPolicyMappingInhibited_Z;

    /// <summary>
    /// Java class handle for the builder, taken from the member lookup.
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
    /// Wraps a builder reference that already exists on the Java side.
    /// </summary>
    protected CertificatePoliciesValidationBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "()V", "")]
    public unsafe CertificatePoliciesValidationBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        const string __id = "()V";

        // Returns early when the Java object already exists, so the no-argument constructor is not
        // run a second time.
        if (Handle != IntPtr.Zero)
            return;

        // No constructor arguments, so null is passed at both creation steps; the handle is set
        // between them.
        var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance(__id, this, null);
    }

    /// <summary>
    /// Found through the Register attribute on Build(int); its delegate takes an int argument and
    /// returns a reference.
    /// </summary>
    static Delegate GetBuild_IHandler()
    {
        if (cb_build_I == null)
            cb_build_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_Build_I));
        return cb_build_I;
    }

    /// <summary>
    /// Java entry for build(int): pathLen arrives as a plain int, and the managed result becomes a
    /// local reference for Java.
    /// </summary>
    static IntPtr n_Build_I(IntPtr jnienv, IntPtr native__this, int pathLen)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidationBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(__this.Build(pathLen));
    }

    [Register("build", "(I)Lorg/spongycastle/cert/path/validations/CertificatePoliciesValidation;", "GetBuild_IHandler")]
    public virtual unsafe CertificatePoliciesValidation Build(int pathLen)
    {
        const string __id = "build.(I)Lorg/spongycastle/cert/path/validations/CertificatePoliciesValidation;";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // The int is passed unchanged; no range check is made on the managed side, so zero or
        // negative values go straight to Java.
        __args[0] = new JniArgumentValue(pathLen);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
        // Takes ownership of the returned local reference and wraps it as
        // CertificatePoliciesValidation.
        return Java.Lang.Object.GetObject<CertificatePoliciesValidation>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    static Delegate GetBuild_Lorg_spongycastle_cert_path_CertPath_Handler()
    {
        if (cb_build_Lorg_spongycastle_cert_path_CertPath_ == null)
            cb_build_Lorg_spongycastle_cert_path_CertPath_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Build_Lorg_spongycastle_cert_path_CertPath_));
        return cb_build_Lorg_spongycastle_cert_path_CertPath_;
    }

    /// <summary>
    /// Java entry for build(CertPath): the path reference is borrowed, not taken over.
    /// </summary>
    static IntPtr n_Build_Lorg_spongycastle_cert_path_CertPath_(IntPtr jnienv, IntPtr native__this, IntPtr native_path)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidationBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var path = Java.Lang.Object.GetObject<CertPath>(native_path, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(__this.Build(path));
    }

    [Register("build", "(Lorg/spongycastle/cert/path/CertPath;)Lorg/spongycastle/cert/path/validations/CertificatePoliciesValidation;", "GetBuild_Lorg_spongycastle_cert_path_CertPath_Handler")]
    public virtual unsafe CertificatePoliciesValidation Build(CertPath path)
    {
        const string __id = "build.(Lorg/spongycastle/cert/path/CertPath;)Lorg/spongycastle/cert/path/validations/CertificatePoliciesValidation;";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // A null path is sent as a zero handle, which Java receives as null.
        __args[0] = new JniArgumentValue(path == null ? IntPtr.Zero : path.Handle);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
        return Java.Lang.Object.GetObject<CertificatePoliciesValidation>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Shares one delegate type with the other two setters: an environment, an instance and a
    /// boolean, with no return value.
    /// </summary>
    static Delegate GetSetAnyPolicyInhibited_ZHandler()
    {
        if (cb_setAnyPolicyInhibited_Z == null)
            cb_setAnyPolicyInhibited_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetAnyPolicyInhibited_Z));
        return cb_setAnyPolicyInhibited_Z;
    }

    /// <summary>
    /// Called from Java; it forwards the flag to the virtual setter so that a managed override can
    /// intercept it.
    /// </summary>
    static void n_SetAnyPolicyInhibited_Z(IntPtr jnienv, IntPtr native__this, bool anyPolicyInhibited)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidationBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        __this.SetAnyPolicyInhibited(anyPolicyInhibited);
    }

    [Register("setAnyPolicyInhibited", "(Z)V", "GetSetAnyPolicyInhibited_ZHandler")]
    public virtual unsafe void SetAnyPolicyInhibited(bool anyPolicyInhibited)
    {
        const string __id = "setAnyPolicyInhibited.(Z)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // The boolean goes over JNI as a Java boolean; the method returns nothing, so the effect
        // exists only in the Java builder's state.
        __args[0] = new JniArgumentValue(anyPolicyInhibited);
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
    }

    static Delegate GetSetExplicitPolicyRequired_ZHandler()
    {
        if (cb_setExplicitPolicyRequired_Z == null)
            cb_setExplicitPolicyRequired_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetExplicitPolicyRequired_Z));
        return cb_setExplicitPolicyRequired_Z;
    }

    /// <summary>
    /// Same forwarding pattern for the explicit-policy flag.
    /// </summary>
    static void n_SetExplicitPolicyRequired_Z(IntPtr jnienv, IntPtr native__this, bool explicitPolicyRequired)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidationBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        __this.SetExplicitPolicyRequired(explicitPolicyRequired);
    }

    [Register("setExplicitPolicyRequired", "(Z)V", "GetSetExplicitPolicyRequired_ZHandler")]
    public virtual unsafe void SetExplicitPolicyRequired(bool explicitPolicyRequired)
    {
        const string __id = "setExplicitPolicyRequired.(Z)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // Packs the flag into a single JNI argument for the void Java call.
        __args[0] = new JniArgumentValue(explicitPolicyRequired);
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
    }

    static Delegate GetSetPolicyMappingInhibited_ZHandler()
    {
        if (cb_setPolicyMappingInhibited_Z == null)
            cb_setPolicyMappingInhibited_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetPolicyMappingInhibited_Z));
        return cb_setPolicyMappingInhibited_Z;
    }

    /// <summary>
    /// Same forwarding pattern for the policy-mapping flag.
    /// </summary>
    static void n_SetPolicyMappingInhibited_Z(IntPtr jnienv, IntPtr native__this, bool policyMappingInhibited)
    {
        var __this = Java.Lang.Object.GetObject<CertificatePoliciesValidationBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        __this.SetPolicyMappingInhibited(policyMappingInhibited);
    }

    [Register("setPolicyMappingInhibited", "(Z)V", "GetSetPolicyMappingInhibited_ZHandler")]
    public virtual unsafe void SetPolicyMappingInhibited(bool policyMappingInhibited)
    {
        const string __id = "setPolicyMappingInhibited.(Z)V";
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // Sends the flag to the Java setter on the builder created by this wrapper's constructor.
        __args[0] = new JniArgumentValue(policyMappingInhibited);
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
    }
}
