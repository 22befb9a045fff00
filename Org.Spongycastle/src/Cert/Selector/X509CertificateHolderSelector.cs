/*
 * Wraps a Java certificate-holder selector so managed code can build one from a subject key
 * identifier, from an issuer plus serial number, or from all three. It can read those criteria
 * back, clone the selector and test a candidate object with Match. Each public member forwards to
 * its Java method through JNI, using the one static _members table with a signature string as the
 * lookup key. Each static n_* method runs the other way: when Java calls the method, control
 * reaches the managed virtual member, so overrides in managed subclasses take effect. Each
 * callback delegate is created on first request and then cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Selector {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is produced for this type, so it binds to the
	/// existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/selector/X509CertificateHolderSelector", DoNotGenerateAcw=true)]
	public class X509CertificateHolderSelector : global::Java.Lang.Object, global::Org.Spongycastle.Util.ISelector, global::Java.Lang.ICloneable {

		/// <summary>
		/// Returns the JNI class handle held by _members; `new` hides the base class member of the
		/// same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every constructor and method lookup below goes through this table, so the Java class
		/// name here must match the Java side exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/selector/X509CertificateHolderSelector", typeof (X509CertificateHolderSelector));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stands for.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected X509CertificateHolderSelector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/constructor[@name='X509CertificateHolderSelector' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe X509CertificateHolderSelector (byte[] subjectKeyId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer is already bound to this instance, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed key bytes into a new Java byte array whose local reference is
			// released in the finally block.
			IntPtr native_subjectKeyId = JNIEnv.NewArray (subjectKeyId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_subjectKeyId);
				// Start, SetHandle and Finish must stay in this order and use the same signature,
				// which selects the Java (byte[]) constructor. SetHandle takes over the new local
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
					// Copies back any changes the Java constructor made to the array, then frees
					// the local reference; both steps are skipped for a null key.
					if (subjectKeyId != null) {
						JNIEnv.CopyArray (native_subjectKeyId, subjectKeyId);
						JNIEnv.DeleteLocalRef (native_subjectKeyId);
					}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/constructor[@name='X509CertificateHolderSelector' and count(parameter)=2 and parameter[1][@type='X500Name'] and parameter[2][@type='BigInteger']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;)V", "")]
		public unsafe X509CertificateHolderSelector (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serialNumber) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the byte[] constructor: an existing peer means nothing more is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null issuer or serial number is passed as a null Java reference; otherwise the
			// wrapper's own handle is passed.
			__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
			__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
			// The signature selects the Java (X500Name, BigInteger) constructor and must match the
			// one passed to FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/constructor[@name='X509CertificateHolderSelector' and count(parameter)=3 and parameter[1][@type='X500Name'] and parameter[2][@type='BigInteger'] and parameter[3][@type='byte[]']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)V", "")]
		public unsafe X509CertificateHolderSelector (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serialNumber, byte[] subjectKeyId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same marshalling as the single-argument constructor, with the key array passed as
			// the third argument.
			IntPtr native_subjectKeyId = JNIEnv.NewArray (subjectKeyId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				__args [1] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
				__args [2] = new JniArgumentValue (native_subjectKeyId);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)V", this, __args);
			} finally {
					// Changes the Java side made to the key bytes are copied back into the
					// caller's array before the local reference is freed.
					if (subjectKeyId != null) {
						JNIEnv.CopyArray (native_subjectKeyId, subjectKeyId);
						JNIEnv.DeleteLocalRef (native_subjectKeyId);
					}
			}
		}

		/// <summary>
		/// Cached callback for getIssuer; it stays null until GetGetIssuerHandler first runs.
		/// </summary>
		static Delegate cb_getIssuer;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Issuer getter; the runtime calls it to obtain the
		/// native callback for Java-to-managed calls.
		/// </summary>
		static Delegate GetGetIssuerHandler ()
		{
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuer);
			return cb_getIssuer;
		}

		/// <summary>
		/// Finds the managed object for native__this without taking ownership, reads Issuer
		/// (including any override), and returns it as a new local JNI reference.
		/// </summary>
		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Issuer);
		}
#pragma warning restore 0169

		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the getSerialNumber callback, the same way as the issuer
		/// handler.
		/// </summary>
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		/// <summary>
		/// Java-to-managed path for getSerialNumber; the managed SerialNumber property supplies the
		/// result.
		/// </summary>
		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SerialNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/property[@name='issuer']"
		public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetIssuerHandler")]
			get {
				// The id joins the Java method name and its JNI signature; _members uses it to
				// find the method.
				const string __id = "getIssuer.()Lorg/spongycastle/asn1/x500/X500Name;";
				try {
					// A virtual call, so an override on the Java side runs. The returned local
					// reference is handed to GetObject, which takes ownership of it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/property[@name='serialNumber']"
		public virtual unsafe global::Java.Math.BigInteger SerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/method[@name='getSerialNumber' and count(parameter)=0]"
			[Register ("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/math/BigInteger;";
				try {
					// Same pattern as Issuer: a virtual Java call, then the returned reference is
					// wrapped as a BigInteger.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_clone;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback used when Java calls clone on this object.
		/// </summary>
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Clone);
			return cb_clone;
		}

		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Whatever the managed Clone returns is passed back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
		public virtual unsafe global::Java.Lang.Object Clone ()
		{
			const string __id = "clone.()Ljava/lang/Object;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is typed as Java.Lang.Object, matching the Java clone signature that
				// returns Object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getSubjectKeyIdentifier;
#pragma warning disable 0169
		/// <summary>
		/// Callback handler for getSubjectKeyIdentifier, cached after its first creation.
		/// </summary>
		static Delegate GetGetSubjectKeyIdentifierHandler ()
		{
			if (cb_getSubjectKeyIdentifier == null)
				cb_getSubjectKeyIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubjectKeyIdentifier);
			return cb_getSubjectKeyIdentifier;
		}

		static IntPtr n_GetSubjectKeyIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte array is turned into a new Java array, which is returned as the JNI
			// result.
			return JNIEnv.NewArray (__this.GetSubjectKeyIdentifier ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/method[@name='getSubjectKeyIdentifier' and count(parameter)=0]"
		[Register ("getSubjectKeyIdentifier", "()[B", "GetGetSubjectKeyIdentifierHandler")]
		public virtual unsafe byte[] GetSubjectKeyIdentifier ()
		{
			const string __id = "getSubjectKeyIdentifier.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java byte[] result is converted into a managed byte array, with the local
				// reference handed over for release.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for match; the delegate type takes one object argument and returns a
		/// boolean.
		/// </summary>
		static Delegate cb_match_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetMatch_Ljava_lang_Object_Handler ()
		{
			if (cb_match_Ljava_lang_Object_ == null)
				cb_match_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Match_Ljava_lang_Object_);
			return cb_match_Ljava_lang_Object_;
		}

		/// <summary>
		/// Both the selector and the candidate are looked up without taking ownership, because JNI
		/// owns those references for the duration of the call.
		/// </summary>
		static bool n_Match_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509CertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed virtual Match, so a subclass override decides the result
			// seen by Java.
			bool __ret = __this.Match (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509CertificateHolderSelector']/method[@name='match' and count(parameter)=1 and parameter[1][@type='Object']]"
		[Register ("match", "(Ljava/lang/Object;)Z", "GetMatch_Ljava_lang_Object_Handler")]
		public virtual unsafe bool Match (global::Java.Lang.Object obj)
		{
			const string __id = "match.(Ljava/lang/Object;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null candidate is sent as a null Java reference, and the Java match method decides
			// the result for it.
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// Calls the Java boolean method virtually and returns its result unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
