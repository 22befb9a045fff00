/*
 * Exposes two Java certificate-path checks as managed types with Copy, Reset and Validate. One is
 * built from a verifier-provider builder, the other with or without a mandatory flag. A call from
 * managed code packs its arguments into JNI values and invokes the Java method through the class's
 * _members table. Calls also run the other way: the Register attribute on each method names a
 * static handler that lazily builds a delegate to an n_ method. When Java calls that method on a
 * managed subclass, the n_ method finds the managed object and calls the virtual member. Both
 * classes follow the same layout member for member.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cert.Path.Validations
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='ParentCertIssuedValidation']"
    [global::Android.Runtime.Register("org/spongycastle/cert/path/validations/ParentCertIssuedValidation", DoNotGenerateAcw = true)]
    public class ParentCertIssuedValidation : global::Java.Lang.Object, global::Org.Spongycastle.Cert.Path.Validations.ICertPathValidation, global::Org.Spongycastle.Util.IMemoable
    {
        /// <summary>
        /// Ties this wrapper to its Java class name. The constructor and every Copy, Reset and
        /// Validate call look up their JNI method through it, so each id string below must name a
        /// method of that class.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/path/validations/ParentCertIssuedValidation", typeof(ParentCertIssuedValidation));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The threshold class and type both come from _members, so they always describe the same
        /// Java class and managed binding.
        /// </summary>
        protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java call,
		/// instead of creating a new one.
		/// </summary>
		protected ParentCertIssuedValidation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='ParentCertIssuedValidation']/constructor[@name='ParentCertIssuedValidation' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509ContentVerifierProviderBuilder']]"
        [global::Android.Runtime.Register(".ctor", "(Lorg/spongycastle/cert/X509ContentVerifierProviderBuilder;)V", "")]
		public unsafe ParentCertIssuedValidation(global::Org.Spongycastle.Cert.IX509ContentVerifierProviderBuilder contentVerifierProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a peer is already attached, the constructor returns so a second Java object is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/cert/X509ContentVerifierProviderBuilder;)V";
			JniObjectReference __o;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null builder is passed as a Java null; any check on it happens on the Java side.
			__args [0] = new JniArgumentValue ((contentVerifierProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentVerifierProvider).Handle);
			__o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The managed object takes over the local reference before FinishCreateInstance runs
			// the Java constructor, so the new object is bound when that constructor executes.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
        
        /// <summary>
        /// Cached delegate for the Java-to-managed copy callback. It stays null until
        /// GetCopyHandler first runs.
        /// </summary>
        static Delegate cb_copy;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Copy, so it is reached by that name
		/// rather than by direct calls. The first call builds the delegate and later calls return
		/// the cached one.
		/// </summary>
		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Copy);
			return cb_copy;
		}

		/// <summary>
		/// Entry point when Java calls copy on a managed subclass. The incoming references belong
		/// to the JNI call, hence DoNotTransfer. The result goes back as a new local reference that
		/// the Java caller receives.
		/// </summary>
		static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Path.Validations.ParentCertIssuedValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.Validations.ParentCertIssuedValidation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Copy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='ParentCertIssuedValidation']/method[@name='copy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler")]
		public virtual unsafe global::Org.Spongycastle.Util.IMemoable Copy ()
		{
			// The id joins the Java method name and its JNI signature; the invoke call uses it to
			// find the method.
			const string __id = "copy.()Lorg/spongycastle/util/Memoable;";
			try {
				// GetObject takes over the returned local reference (TransferLocalRef), so no
				// separate delete follows. For a managed subclass, Java.Interop calls this class's
				// Java method non-virtually, so an override that calls base.Copy does not loop
				// back into itself.
				global::Org.Spongycastle.Util.IMemoable __retval = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
			}
		}
        /// <summary>
        /// Cached delegate for the reset callback, built on first use by the handler below.
        /// </summary>
        static Delegate cb_reset_Lorg_spongycastle_util_Memoable_;
#pragma warning disable 0169
        static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler()
        {
            if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
                cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Reset_Lorg_spongycastle_util_Memoable_);
            return cb_reset_Lorg_spongycastle_util_Memoable_;
        }

        /// <summary>
        /// Wraps the receiver and the argument without taking ownership of either reference, then
        /// calls the virtual Reset so a managed override receives the call.
        /// </summary>
        static void n_Reset_Lorg_spongycastle_util_Memoable_(IntPtr jnienv, IntPtr native__this, IntPtr native_other)
        {
            global::Org.Spongycastle.Cert.Path.Validations.ParentCertIssuedValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.Validations.ParentCertIssuedValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Util.IMemoable other = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable>(native_other, JniHandleOwnership.DoNotTransfer);
            __this.Reset(other);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='ParentCertIssuedValidation']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Memoable']]"
        [global::Android.Runtime.Register("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler")]
        public virtual unsafe void Reset(global::Org.Spongycastle.Util.IMemoable other)
        {
            const string __id = "reset.(Lorg/spongycastle/util/Memoable;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null other is sent to Java as null; what reset then does is decided by the
                // Java method.
                __args[0] = new JniArgumentValue((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object)other).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Cached delegate for the validate callback. Its two-reference marshal type matches the
        /// two object parameters of the Java method.
        /// </summary>
        static Delegate cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
        static Delegate GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler()
        {
            if (cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Converts the two incoming references in the same order as the JNI signature, context
        /// first and certificate second, before handing them to the virtual Validate.
        /// </summary>
        static void n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_certificate)
        {
            global::Org.Spongycastle.Cert.Path.Validations.ParentCertIssuedValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.Validations.ParentCertIssuedValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.Path.CertPathValidationContext context = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.CertPathValidationContext>(native_context, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.X509CertificateHolder certificate = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder>(native_certificate, JniHandleOwnership.DoNotTransfer);
            __this.Validate(context, certificate);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='ParentCertIssuedValidation']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.path.CertPathValidationContext'] and parameter[2][@type='org.spongycastle.cert.X509CertificateHolder']]"
        [global::Android.Runtime.Register("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public virtual unsafe void Validate(global::Org.Spongycastle.Cert.Path.CertPathValidationContext context, global::Org.Spongycastle.Cert.X509CertificateHolder certificate)
        {
            const string __id = "validate.(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V";
            try
            {
                // The slots follow the order of the JNI signature. Swapping context and
                // certificate would pass objects of the wrong Java type.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object)certificate).Handle);
                // Nothing is returned. Any Java exception thrown by validate is raised as a
                // managed exception from this call.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
    }
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='KeyUsageValidation']"
    [global::Android.Runtime.Register("org/spongycastle/cert/path/validations/KeyUsageValidation", DoNotGenerateAcw = true)]
    public class KeyUsageValidation : global::Java.Lang.Object, global::Org.Spongycastle.Cert.Path.Validations.ICertPathValidation, global::Org.Spongycastle.Util.IMemoable
    {
        /// <summary>
        /// Lookup table for this class's Java name. Copy, Reset and Validate below use it, not the
        /// one in ParentCertIssuedValidation, even though their id strings are identical.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/path/validations/KeyUsageValidation", typeof(KeyUsageValidation));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer argument decides whether this object
		/// takes it over.
		/// </summary>
		protected KeyUsageValidation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='KeyUsageValidation']/constructor[@name='KeyUsageValidation' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe KeyUsageValidation() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops early when a peer is already attached, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			JniObjectReference __o;
			// With no arguments, null is passed in place of an argument array to both create
			// steps.
			__o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='KeyUsageValidation']/constructor[@name='KeyUsageValidation' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register(".ctor", "(Z)V", "")]
        public unsafe KeyUsageValidation(bool isMandatory) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard; an attached peer means no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Z)V";
			JniObjectReference __o;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is passed as a JNI boolean, matching the Z in the signature.
			__args [0] = new JniArgumentValue (isMandatory);
			__o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
        
        /// <summary>
        /// Static fields belong to each class, so this cache is separate from the copy delegate in
        /// ParentCertIssuedValidation.
        /// </summary>
        static Delegate cb_copy;
#pragma warning disable 0169
		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Copy);
			return cb_copy;
		}

		/// <summary>
		/// Reached from Java when copy runs on a managed subclass. It looks up the managed object
		/// without owning the reference and returns the copy as a local reference for Java.
		/// </summary>
		static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Path.Validations.KeyUsageValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.Validations.KeyUsageValidation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Copy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='KeyUsageValidation']/method[@name='copy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler")]
		public virtual unsafe global::Org.Spongycastle.Util.IMemoable Copy ()
		{
			const string __id = "copy.()Lorg/spongycastle/util/Memoable;";
			try {
				// The returned reference is taken over by GetObject, so the caller gets a managed
				// object and no JNI reference is left behind.
				global::Org.Spongycastle.Util.IMemoable __retval = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
			}
		}
        static Delegate cb_reset_Lorg_spongycastle_util_Memoable_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in Reset's Register attribute; it builds the delegate once and then
        /// reuses it.
        /// </summary>
        static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler()
        {
            if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
                cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Reset_Lorg_spongycastle_util_Memoable_);
            return cb_reset_Lorg_spongycastle_util_Memoable_;
        }

        /// <summary>
        /// Java-to-managed path for reset. Neither reference is owned here; both stay with the JNI
        /// call.
        /// </summary>
        static void n_Reset_Lorg_spongycastle_util_Memoable_(IntPtr jnienv, IntPtr native__this, IntPtr native_other)
        {
            global::Org.Spongycastle.Cert.Path.Validations.KeyUsageValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.Validations.KeyUsageValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Util.IMemoable other = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable>(native_other, JniHandleOwnership.DoNotTransfer);
            __this.Reset(other);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='KeyUsageValidation']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Memoable']]"
        [global::Android.Runtime.Register("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler")]
        public virtual unsafe void Reset(global::Org.Spongycastle.Util.IMemoable other)
        {
            const string __id = "reset.(Lorg/spongycastle/util/Memoable;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null other becomes a Java null reference.
                __args[0] = new JniArgumentValue((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object)other).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
        static Delegate cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for Validate; the first call builds the delegate to the n_Validate method
        /// below.
        /// </summary>
        static Delegate GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler()
        {
            if (cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Receives context and certificate in signature order and forwards them to the virtual
        /// Validate, so a managed override sees the call.
        /// </summary>
        static void n_Validate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_certificate)
        {
            global::Org.Spongycastle.Cert.Path.Validations.KeyUsageValidation __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.Validations.KeyUsageValidation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.Path.CertPathValidationContext context = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Path.CertPathValidationContext>(native_context, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.X509CertificateHolder certificate = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder>(native_certificate, JniHandleOwnership.DoNotTransfer);
            __this.Validate(context, certificate);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path.validations']/class[@name='KeyUsageValidation']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.path.CertPathValidationContext'] and parameter[2][@type='org.spongycastle.cert.X509CertificateHolder']]"
        [global::Android.Runtime.Register("validate", "(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V", "GetValidate_Lorg_spongycastle_cert_path_CertPathValidationContext_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public virtual unsafe void Validate(global::Org.Spongycastle.Cert.Path.CertPathValidationContext context, global::Org.Spongycastle.Cert.X509CertificateHolder certificate)
        {
            const string __id = "validate.(Lorg/spongycastle/cert/path/CertPathValidationContext;Lorg/spongycastle/cert/X509CertificateHolder;)V";
            try
            {
                // Two slots are filled in signature order, each null becoming a Java null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object)certificate).Handle);
                // The Java method returns nothing; an exception it throws reaches the managed
                // caller from this call.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
    }
}
