/*
 * Wraps the Java class org.spongycastle.pkcs.PKCS12PfxPdu so managed code can create one from
 * encoded bytes or from a Pfx structure, then read its MAC details, content infos and encodings,
 * and check its MAC. Each public member forwards to the Java method with the matching JNI
 * signature through the shared static _members table. Arguments are turned into JNI values, and
 * returned local references are wrapped as managed objects or arrays. Arrays passed in are copied
 * into temporary Java arrays and copied back after the call. The static cb_ fields, handler
 * methods and n_ methods carry calls the other way, so a Java call on an object whose managed
 * class overrides a member reaches that override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/PKCS12PfxPdu", DoNotGenerateAcw=true)]
	public class PKCS12PfxPdu : global::Java.Lang.Object {
		/// <summary>
		/// One table of JNI members for the whole class, keyed by the Java class name. Every
		/// constructor, property and method below finds its Java counterpart through it by the
		/// signature string in its __id, so those strings must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/PKCS12PfxPdu", typeof (PKCS12PfxPdu));

		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved for this type.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// binds. The Java.Lang.Object base uses them to tell instances of exactly this type from
		/// managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. Transfer says whether this
		/// wrapper takes over the given JNI reference or leaves it with its owner. This path is
		/// used when a Java reference, such as a returned object, becomes a managed object.
		/// </summary>
		protected PKCS12PfxPdu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/constructor[@name='PKCS12PfxPdu' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe PKCS12PfxPdu (byte[] pfx) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor that takes one byte[]. It selects which Java
			// constructor the two creation calls below run.
			const string __id = "([B)V";

			// A non-zero Handle means a Java peer is already attached, for example when Java
			// itself created the object and the runtime built this managed peer for it. Returning
			// here avoids making a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte[] held as a local reference. The Java
			// constructor works on this copy, not on the caller's array.
			IntPtr native_pfx = JNIEnv.NewArray (pfx);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pfx);
				// Passing GetType() rather than typeof(PKCS12PfxPdu) lets a managed subclass be
				// created as its own type. Creation is split between StartCreateInstance and
				// FinishCreateInstance, and SetHandle between them links this object to the new
				// Java object and takes over its local reference.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The copy-back and the delete run only for a non-null pfx. The copy moves any
				// change the Java constructor made to the bytes into the caller's array.
				// DeleteLocalRef frees the temporary Java array even when creation throws.
				if (pfx != null) {
					JNIEnv.CopyArray (native_pfx, pfx);
					JNIEnv.DeleteLocalRef (native_pfx);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/constructor[@name='PKCS12PfxPdu' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.pkcs.Pfx']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/Pfx;)V", "")]
		public unsafe PKCS12PfxPdu (global::Org.Spongycastle.Asn1.Pkcs.Pfx pfx) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/spongycastle/asn1/pkcs/Pfx;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null pfx is not rejected here; it reaches the Java constructor as a null
			// reference, and the result depends on that constructor.
			__args [0] = new JniArgumentValue ((pfx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pfx).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='hasMac' and count(parameter)=0]"
		public virtual unsafe bool HasMac {
			[Register ("hasMac", "()Z", "GetHasMacHandler")]
			get {
				const string __id = "hasMac.()Z";
				// Makes a JNI call to the Java hasMac() on every read; nothing is cached on the
				// managed side.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='getMacAlgorithmID' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier MacAlgorithmID {
			[Register ("getMacAlgorithmID", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetMacAlgorithmIDHandler")]
			get {
				const string __id = "getMacAlgorithmID.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				// The Java result arrives as a local reference. GetObject with TransferLocalRef
				// wraps it in an AlgorithmIdentifier and takes over that reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='getContentInfos' and count(parameter)=0]"
		[Register ("getContentInfos", "()[Lorg/spongycastle/asn1/pkcs/ContentInfo;", "GetGetContentInfosHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.ContentInfo[] GetContentInfos ()
		{
			const string __id = "getContentInfos.()[Lorg/spongycastle/asn1/pkcs/ContentInfo;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed ContentInfo[] from the returned Java array and wraps each
			// element. TransferLocalRef releases the Java array reference once that is done.
			return (global::Org.Spongycastle.Asn1.Pkcs.ContentInfo[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.Pkcs.ContentInfo));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Returns a managed byte[] holding the contents of the Java array that getEncoded()
			// returns.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='getEncoded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getEncoded", "(Ljava/lang/String;)[B", "GetGetEncoded_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] GetEncoded (string encoding)
		{
			const string __id = "getEncoded.(Ljava/lang/String;)[B";
			// The Java string is deleted in finally with no null check or copy-back, unlike the
			// array arguments, because nothing is read back from a string.
			IntPtr native_encoding = JNIEnv.NewString (encoding);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encoding);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_encoding);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='isMacValid' and count(parameter)=2 and parameter[1][@type='org.spongycastle.pkcs.PKCS12MacCalculatorBuilderProvider'] and parameter[2][@type='char[]']]"
		[Register ("isMacValid", "(Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilderProvider;[C)Z", "GetIsMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayCHandler")]
		public virtual unsafe bool IsMacValid (global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider macCalcProviderBuilder, char[] password)
		{
			const string __id = "isMacValid.(Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilderProvider;[C)Z";
			// The password goes to Java as a new char[] copy. In finally, any change the Java
			// method made to those chars is copied back into the caller's array before the Java
			// copy is freed, and this step runs only when password is non-null.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null provider reaches Java as a null reference. The interface value is cast to
				// Java.Lang.Object to reach its JNI handle.
				__args [0] = new JniArgumentValue ((macCalcProviderBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) macCalcProviderBuilder).Handle);
				__args [1] = new JniArgumentValue (native_password);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPdu']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/pkcs/Pfx;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Pkcs.Pfx ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/pkcs/Pfx;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Pkcs.Pfx> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed hasMac callback. It stays null until
		/// GetHasMacHandler first runs and is then reused; the other cb_ fields below follow the
		/// same pattern.
		/// </summary>
		static Delegate cb_hasMac;
#pragma warning disable 0169
		/// <summary>
		/// This is the handler named in the Register attribute on HasMac. The runtime asks it for
		/// the delegate when it registers Java native methods for a managed subclass, and the
		/// delegate is built only on the first request.
		/// </summary>
		static Delegate GetHasMacHandler ()
		{
			if (cb_hasMac == null)
				cb_hasMac = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasMac);
			return cb_hasMac;
		}

		/// <summary>
		/// Entry point that Java calls. It finds the managed peer for the Java this with
		/// DoNotTransfer, because that reference still belongs to the JNI call. Reading the virtual
		/// HasMac then runs any managed override.
		/// </summary>
		static bool n_HasMac (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasMac;
		}
#pragma warning restore 0169

		static Delegate cb_getMacAlgorithmID;
#pragma warning disable 0169
		static Delegate GetGetMacAlgorithmIDHandler ()
		{
			if (cb_getMacAlgorithmID == null)
				cb_getMacAlgorithmID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMacAlgorithmID);
			return cb_getMacAlgorithmID;
		}

		static IntPtr n_GetMacAlgorithmID (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the managed result back to the Java caller as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.MacAlgorithmID);
		}
#pragma warning restore 0169

		static Delegate cb_getContentInfos;
#pragma warning disable 0169
		static Delegate GetGetContentInfosHandler ()
		{
			if (cb_getContentInfos == null)
				cb_getContentInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentInfos);
			return cb_getContentInfos;
		}

		static IntPtr n_GetContentInfos (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a new Java ContentInfo[] from the managed result for the Java
			// caller.
			return JNIEnv.NewArray (__this.GetContentInfos ());
		}
#pragma warning restore 0169

		static Delegate cb_getEncoded;
#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		static Delegate cb_getEncoded_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetEncoded_Ljava_lang_String_Handler ()
		{
			if (cb_getEncoded_Ljava_lang_String_ == null)
				cb_getEncoded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetEncoded_Ljava_lang_String_);
			return cb_getEncoded_Ljava_lang_String_;
		}

		static IntPtr n_GetEncoded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encoding)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into a managed string without taking over or deleting the
			// reference, which stays with the Java caller.
			string encoding = JNIEnv.GetString (native_encoding, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetEncoded (encoding));
		}
#pragma warning restore 0169

		static Delegate cb_isMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayC;
#pragma warning disable 0169
		static Delegate GetIsMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayCHandler ()
		{
			if (cb_isMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayC == null)
				cb_isMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayC);
			return cb_isMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayC;
		}

		static bool n_IsMacValid_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilderProvider_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_macCalcProviderBuilder, IntPtr native_password)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider macCalcProviderBuilder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider> (native_macCalcProviderBuilder, JniHandleOwnership.DoNotTransfer);
			// The Java password array is read into a managed char[] for the managed method.
			// Afterward, any changes are copied back into the Java caller's array, which mirrors
			// the copy-back in IsMacValid.
			char[] password = (char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			bool __ret = __this.IsMacValid (macCalcProviderBuilder, password);
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_toASN1Structure;
#pragma warning disable 0169
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPdu __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's Pfx to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}
#pragma warning restore 0169
	}
}
