/*
 * Exposes the Java class org/spongycastle/tsp/TimeStampResponseGenerator to managed code by
 * forwarding every constructor and method across JNI. Calls from C# pack their arguments into
 * JniArgumentValue arrays and invoke the Java member through the shared _members cache, keyed by
 * name and JNI signature. Calls from Java into a managed subclass take the reverse path: a cached
 * delegate reaches an n_ callback, which wraps the raw handles and calls the virtual C# method.
 * Every temporary local reference created for a call (sets and strings) is deleted in a finally
 * block once the call returns or throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Tsp {
    /// <summary>
    /// Ties this managed type to the Java class by its JNI name, and marks that no Java wrapper
    /// class is to be produced for it because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("org/spongycastle/tsp/TimeStampResponseGenerator", DoNotGenerateAcw=true)]
    public class TimeStampResponseGenerator : global::Java.Lang.Object {
        /// <summary>
        /// Gives the JNI class handle that _members resolved for the bound Java class, for code
        /// that needs the raw jclass.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the single static _members instance, so method IDs are looked up once for this
        /// Java class and then reused by all instances.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares this class handle with the object's actual type to tell a direct
        /// instance of this class from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass; a subclass whose runtime type differs from
        /// this one is treated as a possible override.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as a returned
        /// TimeStampResponseGenerator; transfer says whether the wrapper takes ownership of the
        /// given reference.
        /// </summary>
        protected TimeStampResponseGenerator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps to the Java constructor that takes a token generator and one Set; the string is
        /// that constructor's JNI signature.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;)V", "")]
        public unsafe TimeStampResponseGenerator (TimeStampTokenGenerator tokenGenerator, global::System.Collections.ICollection acceptedAlgorithms) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, for example when Java built
            // an instance of a managed subclass and the runtime bound it first; returning here
            // avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed collection into a new Java Set and returns a local reference to
            // it, which this constructor owns and must delete.
            IntPtr native_acceptedAlgorithms = global::Android.Runtime.JavaSet.ToLocalJniHandle(acceptedAlgorithms);
            try {
                // The slots must appear in the order of the JNI signature: token generator first,
                // then the Set.
                var __args = stackalloc JniArgumentValue [2];
                // A null token generator is sent as a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue ((tokenGenerator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenGenerator).Handle);
                __args [1] = new JniArgumentValue (native_acceptedAlgorithms);
                // GetType() is passed so that a managed subclass gets an object of its own Java
                // class rather than of the base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;)V", GetType (), __args);
                // The wrapper takes over the returned local reference, so that reference must not
                // be deleted here.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor that matches the signature. The handle is bound in the
                // step before, so the wrapper is already linked to the Java object while that
                // constructor runs.
                _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;)V", this, __args);
            } finally {
                // In the finally block the temporary Set reference is released whether
                // construction succeeded or threw. The Java object keeps its own reference to
                // whatever it needs.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_acceptedAlgorithms);
            }
        }

        /// <summary>
        /// The overload that also takes a set of accepted policies; it follows the same start, bind
        /// and finish sequence with one more argument.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;Ljava/util/Set;)V", "")]
        public unsafe TimeStampResponseGenerator (TimeStampTokenGenerator tokenGenerator, global::System.Collections.ICollection acceptedAlgorithms, global::System.Collections.ICollection acceptedPolicies) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The same early exit as the two-argument constructor, for an object that already has
            // a Java peer.
            if (Handle != IntPtr.Zero)
                return;

            // Both collections are converted before the try block, so each local reference exists
            // by the time the finally block deletes it.
            IntPtr native_acceptedAlgorithms = global::Android.Runtime.JavaSet.ToLocalJniHandle(acceptedAlgorithms);
            IntPtr native_acceptedPolicies = global::Android.Runtime.JavaSet.ToLocalJniHandle(acceptedPolicies);
            try {
                // Three slots, in signature order: token generator, algorithms, policies.
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((tokenGenerator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenGenerator).Handle);
                __args [1] = new JniArgumentValue (native_acceptedAlgorithms);
                __args [2] = new JniArgumentValue (native_acceptedPolicies);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;Ljava/util/Set;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;Ljava/util/Set;)V", this, __args);
            } finally {
                // Both temporary Set references are deleted; the Java constructor has already
                // taken what it keeps.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_acceptedAlgorithms);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_acceptedPolicies);
            }
        }

        /// <summary>
        /// The fullest overload: it adds a set of accepted extensions as a third Set argument.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;Ljava/util/Set;Ljava/util/Set;)V", "")]
        public unsafe TimeStampResponseGenerator (TimeStampTokenGenerator tokenGenerator, global::System.Collections.ICollection acceptedAlgorithms, global::System.Collections.ICollection acceptedPolicies, global::System.Collections.ICollection acceptedExtensions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An object that already has a Java peer returns here before any Set is created, so
            // nothing needs cleanup.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_acceptedAlgorithms = global::Android.Runtime.JavaSet.ToLocalJniHandle(acceptedAlgorithms);
            IntPtr native_acceptedPolicies = global::Android.Runtime.JavaSet.ToLocalJniHandle(acceptedPolicies);
            // Three separate local references are created, one per collection, and each is freed
            // in the finally block below.
            IntPtr native_acceptedExtensions = global::Android.Runtime.JavaSet.ToLocalJniHandle(acceptedExtensions);
            try {
                // Four slots in signature order: token generator, algorithms, policies,
                // extensions.
                var __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((tokenGenerator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenGenerator).Handle);
                __args [1] = new JniArgumentValue (native_acceptedAlgorithms);
                __args [2] = new JniArgumentValue (native_acceptedPolicies);
                __args [3] = new JniArgumentValue (native_acceptedExtensions);
                // The signature string must match the one in the Register attribute exactly, or
                // the constructor lookup fails.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;Ljava/util/Set;Ljava/util/Set;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/tsp/TimeStampTokenGenerator;Ljava/util/Set;Ljava/util/Set;Ljava/util/Set;)V", this, __args);
            } finally {
                // All three Set references are released, so repeated construction does not use up
                // JNI local reference slots.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_acceptedAlgorithms);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_acceptedPolicies);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_acceptedExtensions);
            }
        }

        /// <summary>
        /// Caches the delegate that Java uses to call into a managed override of Generate; it stays
        /// null until Java first asks for the handler.
        /// </summary>
        static Delegate cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method through the handler name in Generate's Register attribute
        /// when it registers native methods for a managed subclass.
        /// </summary>
        static Delegate GetGenerate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Handler ()
        {
            // The delegate is built on first use and then reused. JNINativeWrapper.CreateDelegate
            // wraps the callback so a managed exception is passed back to Java instead of
            // unwinding through native frames.
            if (cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ == null)
                cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_);
            return cb_generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_;
        }

        /// <summary>
        /// The entry point Java calls when generate is invoked on an object whose managed type
        /// overrides Generate; each argument arrives as a raw JNI handle.
        /// </summary>
        static IntPtr n_Generate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_serialNumber, IntPtr native_genTime)
        {
            // Finds or creates the managed wrapper for the Java this. DoNotTransfer is used
            // because the reference belongs to the calling JNI frame and is freed by Java, not by
            // the wrapper.
            global::Org.Spongycastle.Tsp.TimeStampResponseGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponseGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The request, serial number and time are wrapped the same way; a zero handle becomes
            // null, which is why these locals are nullable.
            global::Org.Spongycastle.Tsp.TimeStampRequest? request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
            global::Java.Math.BigInteger? serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date? genTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_genTime, JniHandleOwnership.DoNotTransfer);
            // The virtual call runs the subclass override; if that override calls base.Generate,
            // control returns to Java through the method below.
            global::Org.Spongycastle.Tsp.TimeStampResponse __ret = __this.Generate (request, serialNumber, genTime);
            // Hands the result back as a new local reference that the Java caller owns.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// The third string names the handler getter above, which links the Java method to the
        /// managed override when a subclass is registered.
        /// </summary>
        [global::Android.Runtime.Register ("generate", "(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;)Lorg/spongycastle/tsp/TimeStampResponse;", "GetGenerate_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampResponse Generate (global::Org.Spongycastle.Tsp.TimeStampRequest request, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date genTime)
        {
            // One slot per Java parameter; each managed argument is sent as its JNI handle, or as
            // zero when it is null.
            var __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle));
            __args [1] = new JniArgumentValue (((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle));
            __args [2] = new JniArgumentValue (((genTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genTime).Handle));
            // The key is the method name joined to its signature with a dot. For a managed
            // subclass the call is made non-virtually, so an override that calls base does not
            // loop back into itself.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generate.(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;)Lorg/spongycastle/tsp/TimeStampResponse;", this, __args);
            // The wrapper takes ownership of the returned local reference; a null Java result
            // gives a null wrapper.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for Java calls into a managed override of GenerateFailResponse.
        /// </summary>
        static Delegate cb_generateFailResponse_IILjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the callback for the (int, int, String) overload on first request.
        /// </summary>
        static Delegate GetGenerateFailResponse_IILjava_lang_String_Handler ()
        {
            if (cb_generateFailResponse_IILjava_lang_String_ == null)
                cb_generateFailResponse_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_L) n_GenerateFailResponse_IILjava_lang_String_);
            return cb_generateFailResponse_IILjava_lang_String_;
        }

        /// <summary>
        /// The two int arguments arrive as plain values with no wrapping; only the status string
        /// needs converting.
        /// </summary>
        static IntPtr n_GenerateFailResponse_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int status, int failInfoField, IntPtr native_statusString)
        {
            global::Org.Spongycastle.Tsp.TimeStampResponseGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponseGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the Java string into a managed string without taking ownership of the caller's
            // reference.
            string? statusString = global::Android.Runtime.JNIEnv.GetString (native_statusString, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the virtual method, so a subclass override handles the call.
            global::Org.Spongycastle.Tsp.TimeStampResponse __ret = __this.GenerateFailResponse (status, failInfoField, statusString);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds to generateFailResponse(int, int, String); the two ints go across as JNI int
        /// values unchanged.
        /// </summary>
        [global::Android.Runtime.Register ("generateFailResponse", "(IILjava/lang/String;)Lorg/spongycastle/tsp/TimeStampResponse;", "GetGenerateFailResponse_IILjava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampResponse GenerateFailResponse (int status, int failInfoField, string? statusString)
        {
            // Creates a Java string from the managed one; this local reference belongs to the
            // method and is deleted in the finally block.
            IntPtr native_statusString = global::Android.Runtime.JNIEnv.NewString (statusString);
            try {
                var __args = stackalloc JniArgumentValue [3];
                // Status and the fail-info field are copied as 32-bit values, in the order the
                // signature lists them.
                __args [0] = new JniArgumentValue (status);
                __args [1] = new JniArgumentValue (failInfoField);
                __args [2] = new JniArgumentValue (native_statusString);
                // Same name-dot-signature key and non-virtual handling for subclasses as in
                // Generate.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateFailResponse.(IILjava/lang/String;)Lorg/spongycastle/tsp/TimeStampResponse;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the temporary Java string after the call, even if the Java method threw.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statusString);
            }
        }

        /// <summary>
        /// Delegate cache for the three-argument generateGrantedResponse; each Java overload needs
        /// its own cache because JNI identifies overloads by signature.
        /// </summary>
        static Delegate cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up through the handler name in the matching Register attribute, not through the
        /// method name alone.
        /// </summary>
        static Delegate GetGenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Handler ()
        {
            if (cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ == null)
                cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_);
            return cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_;
        }

        /// <summary>
        /// The callback for the three-argument overload; it wraps the three handles and calls the
        /// managed override.
        /// </summary>
        static IntPtr n_GenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_serialNumber, IntPtr native_genTime)
        {
            global::Org.Spongycastle.Tsp.TimeStampResponseGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponseGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Tsp.TimeStampRequest? request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
            global::Java.Math.BigInteger? serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date? genTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_genTime, JniHandleOwnership.DoNotTransfer);
            // Overload resolution on the managed side picks the three-argument
            // GenerateGrantedResponse, matching the Java method that was called.
            global::Org.Spongycastle.Tsp.TimeStampResponse __ret = __this.GenerateGrantedResponse (request, serialNumber, genTime);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds the three-argument Java overload; its signature carries no String, unlike the next
        /// two overloads.
        /// </summary>
        [global::Android.Runtime.Register ("generateGrantedResponse", "(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;)Lorg/spongycastle/tsp/TimeStampResponse;", "GetGenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampResponse GenerateGrantedResponse (global::Org.Spongycastle.Tsp.TimeStampRequest request, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date genTime)
        {
            // No Java string is created here, so there is nothing to free and no try/finally is
            // needed.
            var __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle));
            __args [1] = new JniArgumentValue (((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle));
            __args [2] = new JniArgumentValue (((genTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genTime).Handle));
            // This signature key keeps the call separate from the four- and five-argument Java
            // overloads of the same name.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateGrantedResponse.(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;)Lorg/spongycastle/tsp/TimeStampResponse;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the four-argument overload that adds a status string.
        /// </summary>
        static Delegate cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the callback for the String-taking overload, creating it once.
        /// </summary>
        static Delegate GetGenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Handler ()
        {
            if (cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_ == null)
                cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_);
            return cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_;
        }

        /// <summary>
        /// One more raw handle than the three-argument callback: the status string, read last.
        /// </summary>
        static IntPtr n_GenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_serialNumber, IntPtr native_genTime, IntPtr native_statusString)
        {
            global::Org.Spongycastle.Tsp.TimeStampResponseGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponseGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Tsp.TimeStampRequest? request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
            global::Java.Math.BigInteger? serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date? genTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_genTime, JniHandleOwnership.DoNotTransfer);
            // Converted with DoNotTransfer, because the Java caller still owns the string
            // reference.
            string? statusString = global::Android.Runtime.JNIEnv.GetString (native_statusString, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Tsp.TimeStampResponse __ret = __this.GenerateGrantedResponse (request, serialNumber, genTime, statusString);
            // Passes the override's result back to Java as a fresh local reference.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds the four-argument Java overload, which adds a trailing String parameter.
        /// </summary>
        [global::Android.Runtime.Register ("generateGrantedResponse", "(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;Ljava/lang/String;)Lorg/spongycastle/tsp/TimeStampResponse;", "GetGenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampResponse GenerateGrantedResponse (global::Org.Spongycastle.Tsp.TimeStampRequest? request, global::Java.Math.BigInteger? serialNumber, global::Java.Util.Date? genTime, string? statusString)
        {
            // The status string is the only argument that needs a temporary Java object; the
            // others already have handles.
            IntPtr native_statusString = global::Android.Runtime.JNIEnv.NewString (statusString);
            try {
                // Four slots, with the string reference last to match the signature.
                var __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle));
                __args [1] = new JniArgumentValue (((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle));
                __args [2] = new JniArgumentValue (((genTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genTime).Handle));
                __args [3] = new JniArgumentValue (native_statusString);
                // Invokes the String-taking Java overload through its own cached method ID.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateGrantedResponse.(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;Ljava/lang/String;)Lorg/spongycastle/tsp/TimeStampResponse;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The Java string created at the start of the method is freed after the call or on
                // an exception.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statusString);
            }
        }

        /// <summary>
        /// Delegate cache for the five-argument overload that also takes an X.509 Extensions
        /// object.
        /// </summary>
        static Delegate cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter for the five-argument overload, named in its Register attribute.
        /// </summary>
        static Delegate GetGenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_Handler ()
        {
            if (cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_ == null)
                cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_GenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_);
            return cb_generateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_;
        }

        /// <summary>
        /// The widest callback here: five argument handles, wrapped and passed to the five-argument
        /// managed method.
        /// </summary>
        static IntPtr n_GenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_serialNumber, IntPtr native_genTime, IntPtr native_statusString, IntPtr native_additionalExtensions)
        {
            global::Org.Spongycastle.Tsp.TimeStampResponseGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponseGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Tsp.TimeStampRequest? request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
            global::Java.Math.BigInteger? serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date? genTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_genTime, JniHandleOwnership.DoNotTransfer);
            string? statusString = global::Android.Runtime.JNIEnv.GetString (native_statusString, JniHandleOwnership.DoNotTransfer);
            // The extensions object is wrapped like the other reference arguments; a zero handle
            // gives null.
            global::Org.Spongycastle.Asn1.X509.Extensions? additionalExtensions = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extensions> (native_additionalExtensions, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Tsp.TimeStampResponse __ret = __this.GenerateGrantedResponse (request, serialNumber, genTime, statusString, additionalExtensions);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds the five-argument Java overload ending in an org/spongycastle/asn1/x509/Extensions
        /// parameter.
        /// </summary>
        [global::Android.Runtime.Register ("generateGrantedResponse", "(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;Ljava/lang/String;Lorg/spongycastle/asn1/x509/Extensions;)Lorg/spongycastle/tsp/TimeStampResponse;", "GetGenerateGrantedResponse_Lorg_spongycastle_tsp_TimeStampRequest_Ljava_math_BigInteger_Ljava_util_Date_Ljava_lang_String_Lorg_spongycastle_asn1_x509_Extensions_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampResponse GenerateGrantedResponse (global::Org.Spongycastle.Tsp.TimeStampRequest request, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date genTime, string? statusString, global::Org.Spongycastle.Asn1.X509.Extensions additionalExtensions)
        {
            // Only the status string needs a temporary Java object; the extensions already have a
            // handle of their own.
            IntPtr native_statusString = global::Android.Runtime.JNIEnv.NewString (statusString);
            try {
                // Five slots in signature order; the string goes in the fourth, before the
                // extensions.
                var __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle));
                __args [1] = new JniArgumentValue (((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle));
                __args [2] = new JniArgumentValue (((genTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genTime).Handle));
                __args [3] = new JniArgumentValue (native_statusString);
                // A null extensions argument is sent as Java null.
                __args [4] = new JniArgumentValue (((additionalExtensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) additionalExtensions).Handle));
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateGrantedResponse.(Lorg/spongycastle/tsp/TimeStampRequest;Ljava/math/BigInteger;Ljava/util/Date;Ljava/lang/String;Lorg/spongycastle/asn1/x509/Extensions;)Lorg/spongycastle/tsp/TimeStampResponse;", this, __args);
                // The wrapper owns the returned reference, so the finally block deletes only the
                // temporary string.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statusString);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls into a managed override of GenerateRejectedResponse.
        /// </summary>
        static Delegate cb_generateRejectedResponse_Ljava_lang_Exception_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the single-argument callback on first request and reuses it afterwards.
        /// </summary>
        static Delegate GetGenerateRejectedResponse_Ljava_lang_Exception_Handler ()
        {
            if (cb_generateRejectedResponse_Ljava_lang_Exception_ == null)
                cb_generateRejectedResponse_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateRejectedResponse_Ljava_lang_Exception_);
            return cb_generateRejectedResponse_Ljava_lang_Exception_;
        }

        /// <summary>
        /// The callback receives only the exception handle besides the JNI environment and the this
        /// handle.
        /// </summary>
        static IntPtr n_GenerateRejectedResponse_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
        {
            global::Org.Spongycastle.Tsp.TimeStampResponseGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponseGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java exception as a managed Java.Lang.Exception without taking ownership
            // of the caller's reference.
            global::Java.Lang.Exception? exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_exception, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Tsp.TimeStampResponse __ret = __this.GenerateRejectedResponse (exception);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds generateRejectedResponse(Exception) to a managed virtual method that subclasses
        /// can override.
        /// </summary>
        [global::Android.Runtime.Register ("generateRejectedResponse", "(Ljava/lang/Exception;)Lorg/spongycastle/tsp/TimeStampResponse;", "GetGenerateRejectedResponse_Ljava_lang_Exception_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampResponse GenerateRejectedResponse (global::Java.Lang.Exception exception)
        {
            var __args = stackalloc JniArgumentValue [1];
            // The cast goes to Java.Lang.Throwable, because Java exception wrappers come from that
            // class rather than from Java.Lang.Object; Handle is read from there.
            __args [0] = new JniArgumentValue (((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle));
            // The single-argument call uses the same name-dot-signature key as the other methods.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateRejectedResponse.(Ljava/lang/Exception;)Lorg/spongycastle/tsp/TimeStampResponse;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Shared by every member of the class: it resolves the Java class by JNI name once and
        /// caches constructor and method IDs by signature. The managed type it is given is the one
        /// that the threshold properties report.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/tsp/TimeStampResponseGenerator", typeof (TimeStampResponseGenerator));
    }
}
