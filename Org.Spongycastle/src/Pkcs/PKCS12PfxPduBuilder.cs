/*
 * Wraps the Java class org.spongycastle.pkcs.PKCS12PfxPduBuilder, which takes PKCS #12 safe bags
 * either as they are or through an output encryptor, and then builds a PKCS12PfxPdu from a MAC
 * calculator builder and a password. The Add methods return a builder wrapper so calls can be
 * chained, and Build returns the finished result wrapper. Each managed method forwards to the Java
 * method with the same JNI signature through the shared _members table. Arrays such as the bag
 * array and the password are copied into temporary Java arrays and copied back afterward. Each
 * handler lazily creates and caches a delegate; each n_ method unwraps the JNI arguments, calls
 * the virtual managed method and returns the result as a local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPduBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/PKCS12PfxPduBuilder", DoNotGenerateAcw=true)]
	public class PKCS12PfxPduBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI member table keyed by the Java class name. Every __id signature below is
		/// resolved against it, so a signature that does not match the Java class fails at the
		/// call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/PKCS12PfxPduBuilder", typeof (PKCS12PfxPduBuilder));

		/// <summary>
		/// Raw JNI handle of the Java builder class that _members resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two overrides name the Java class and managed type this wrapper binds, so the base
		/// class can tell this exact type from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java builder reference, such as the one returned by AddData, instead
		/// of creating a new Java object.
		/// </summary>
		protected PKCS12PfxPduBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPduBuilder']/constructor[@name='PKCS12PfxPduBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PKCS12PfxPduBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when a Java peer is already attached, so an object that Java created
			// does not get a second Java builder.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// No arguments are passed for the "()V" constructor. SetHandle sits between the two
			// creation calls so the managed object is linked to the new Java object and owns its
			// local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate cb_addData_Lorg_spongycastle_pkcs_PKCS12SafeBag_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddData. It builds the callback delegate once and
		/// returns the cached one afterward.
		/// </summary>
		static Delegate GetAddData_Lorg_spongycastle_pkcs_PKCS12SafeBag_Handler ()
		{
			if (cb_addData_Lorg_spongycastle_pkcs_PKCS12SafeBag_ == null)
				cb_addData_Lorg_spongycastle_pkcs_PKCS12SafeBag_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddData_Lorg_spongycastle_pkcs_PKCS12SafeBag_);
			return cb_addData_Lorg_spongycastle_pkcs_PKCS12SafeBag_;
		}

		/// <summary>
		/// Java calls this when AddData runs on an object whose managed class overrides it. Both
		/// references are unwrapped with DoNotTransfer because they stay with the Java caller, and
		/// the builder that the override returns goes back as a new local reference.
		/// </summary>
		static IntPtr n_AddData_Lorg_spongycastle_pkcs_PKCS12SafeBag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Pkcs.PKCS12SafeBag data = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12SafeBag> (native_data, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddData (data));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPduBuilder']/method[@name='addData' and count(parameter)=1 and parameter[1][@type='org.spongycastle.pkcs.PKCS12SafeBag']]"
		[Register ("addData", "(Lorg/spongycastle/pkcs/PKCS12SafeBag;)Lorg/spongycastle/pkcs/PKCS12PfxPduBuilder;", "GetAddData_Lorg_spongycastle_pkcs_PKCS12SafeBag_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder AddData (global::Org.Spongycastle.Pkcs.PKCS12SafeBag data)
		{
			const string __id = "addData.(Lorg/spongycastle/pkcs/PKCS12SafeBag;)Lorg/spongycastle/pkcs/PKCS12PfxPduBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null bag is passed to Java as a null reference; no check is made here.
			__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the builder returned by the Java addData, which lets callers chain further Add
			// calls before Build.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_;
#pragma warning disable 0169
		static Delegate GetAddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_Handler ()
		{
			if (cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_ == null)
				cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_);
			return cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_;
		}

		/// <summary>
		/// Callback for the single-bag AddEncryptedData overload. The encryptor and bag are
		/// unwrapped without taking their references, and the virtual overload is called so any
		/// managed override runs.
		/// </summary>
		static IntPtr n_AddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataEncryptor, IntPtr native_data)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IOutputEncryptor dataEncryptor = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (native_dataEncryptor, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Pkcs.PKCS12SafeBag data = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12SafeBag> (native_data, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddEncryptedData (dataEncryptor, data));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPduBuilder']/method[@name='addEncryptedData' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.OutputEncryptor'] and parameter[2][@type='org.spongycastle.pkcs.PKCS12SafeBag']]"
		[Register ("addEncryptedData", "(Lorg/spongycastle/operator/OutputEncryptor;Lorg/spongycastle/pkcs/PKCS12SafeBag;)Lorg/spongycastle/pkcs/PKCS12PfxPduBuilder;", "GetAddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_Lorg_spongycastle_pkcs_PKCS12SafeBag_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder AddEncryptedData (global::Org.Spongycastle.Operator.IOutputEncryptor dataEncryptor, global::Org.Spongycastle.Pkcs.PKCS12SafeBag data)
		{
			const string __id = "addEncryptedData.(Lorg/spongycastle/operator/OutputEncryptor;Lorg/spongycastle/pkcs/PKCS12SafeBag;)Lorg/spongycastle/pkcs/PKCS12PfxPduBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Either argument may be null; each one is sent to Java as a null reference and is not
			// checked here.
			__args [0] = new JniArgumentValue ((dataEncryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataEncryptor).Handle);
			__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the array overload of AddEncryptedData. A separate cache field and delegate
		/// are needed because it has its own JNI signature.
		/// </summary>
		static Delegate GetAddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_Handler ()
		{
			if (cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_ == null)
				cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_);
			return cb_addEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_;
		}

		static IntPtr n_AddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataEncryptor, IntPtr native_data)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.IOutputEncryptor dataEncryptor = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (native_dataEncryptor, JniHandleOwnership.DoNotTransfer);
			// Reads the Java SafeBag array into a managed array without taking over the Java
			// reference.
			global::Org.Spongycastle.Pkcs.PKCS12SafeBag[] data = (global::Org.Spongycastle.Pkcs.PKCS12SafeBag[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (global::Org.Spongycastle.Pkcs.PKCS12SafeBag));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddEncryptedData (dataEncryptor, data));
   			// When the array is non-null, element changes made by the managed override are copied
   			// back to the Java array so the Java caller sees them.
   			if (data != null)
   				JNIEnv.CopyArray (data, native_data);
   			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPduBuilder']/method[@name='addEncryptedData' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.OutputEncryptor'] and parameter[2][@type='org.spongycastle.pkcs.PKCS12SafeBag[]']]"
		[Register ("addEncryptedData", "(Lorg/spongycastle/operator/OutputEncryptor;[Lorg/spongycastle/pkcs/PKCS12SafeBag;)Lorg/spongycastle/pkcs/PKCS12PfxPduBuilder;", "GetAddEncryptedData_Lorg_spongycastle_operator_OutputEncryptor_arrayLorg_spongycastle_pkcs_PKCS12SafeBag_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder AddEncryptedData (global::Org.Spongycastle.Operator.IOutputEncryptor dataEncryptor, global::Org.Spongycastle.Pkcs.PKCS12SafeBag[] data)
		{
			const string __id = "addEncryptedData.(Lorg/spongycastle/operator/OutputEncryptor;[Lorg/spongycastle/pkcs/PKCS12SafeBag;)Lorg/spongycastle/pkcs/PKCS12PfxPduBuilder;";
			// Copies the managed bags into a new Java PKCS12SafeBag[] local reference for the
			// call.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dataEncryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataEncryptor).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// For a non-null array, any element changes the Java method made are copied back
				// into the caller's array. The temporary Java array is then freed, and this runs
				// even when the call throws.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

		static Delegate cb_build_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayC;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayCHandler ()
		{
			if (cb_build_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayC == null)
				cb_build_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Build_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayC);
			return cb_build_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayC;
		}

		/// <summary>
		/// Callback that reaches a managed override of Build. The password array is read into
		/// managed chars, and after the override returns it is copied back to Java. The resulting
		/// PKCS12PfxPdu goes back as a new local reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_macCalcBuilder, IntPtr native_password)
		{
			global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPduBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder macCalcBuilder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder> (native_macCalcBuilder, JniHandleOwnership.DoNotTransfer);
			char[] password = (char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (macCalcBuilder, password));
   			if (password != null)
   				JNIEnv.CopyArray (password, native_password);
   			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS12PfxPduBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='org.spongycastle.pkcs.PKCS12MacCalculatorBuilder'] and parameter[2][@type='char[]']]"
		[Register ("build", "(Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;[C)Lorg/spongycastle/pkcs/PKCS12PfxPdu;", "GetBuild_Lorg_spongycastle_pkcs_PKCS12MacCalculatorBuilder_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS12PfxPdu Build (global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder macCalcBuilder, char[] password)
		{
			const string __id = "build.(Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;[C)Lorg/spongycastle/pkcs/PKCS12PfxPdu;";
			// Copies the password chars into a new Java char[] that the Java build method receives
			// instead of the caller's array.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null MAC calculator builder is passed to Java as a null reference and is not
				// rejected here.
				__args [0] = new JniArgumentValue ((macCalcBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) macCalcBuilder).Handle);
				__args [1] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java result in a new PKCS12PfxPdu, whose HasMac, IsMacValid and
				// GetEncoded members can then read it.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS12PfxPdu> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// For a non-null password, changes the Java build made to the chars are copied
				// into the caller's array, and the Java copy is deleted even when build throws.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}
	}
}
