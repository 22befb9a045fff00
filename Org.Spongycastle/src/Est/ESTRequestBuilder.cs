/*
 * Wraps a Java org.spongycastle.est.ESTRequestBuilder so managed code can assemble an ESTRequest.
 * The constructors create the Java object either from a method string and URL or from an existing
 * ESTRequest. Each builder method passes its argument to the Java method of the same name and
 * wraps the builder Java returns, and Build asks Java for the finished ESTRequest. Strings and
 * byte arrays become new local references that finally blocks free, while wrapped objects pass
 * their existing handles. Each method also has a static n_ callback with a lazily cached delegate,
 * so Java can reach managed overrides; the byte-array path copies data back after the call in both
 * directions.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Est {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTRequestBuilder", DoNotGenerateAcw=true)]
	public partial class ESTRequestBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java builder class; constructors find their Java constructor by
		/// signature here, and methods by a "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/ESTRequestBuilder", typeof (ESTRequestBuilder));

		/// <summary>
		/// Raw JNI handle of the Java builder class, read from the peer table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same class handle as class_ref, exposed to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in the peer table, paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/constructor[@name='ESTRequestBuilder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.net.URL']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/net/URL;)V", "")]
		public unsafe ESTRequestBuilder (string? method, global::Java.Net.URL? url) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the wrapper with no handle, so a non-zero Handle here means a
			// Java object was already attached before this body ran, and the Java constructor is
			// not run again.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try so the finally block can always free it; a null method
			// becomes a zero handle.
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_method);
				// The URL passes its existing handle, or zero for null, so no new reference is
				// created and none has to be freed.
				__args [1] = new JniArgumentValue ((url == null) ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
				// Passing this.GetType() makes the Java object match the runtime type, so a
				// managed subclass is created through its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/net/URL;)V", this.GetType (), __args);
				// Attaches the new Java object to this wrapper and takes ownership of its local
				// reference before FinishCreateInstance runs, so the peer is already bound when
				// construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments as the start step,
				// and the two must match.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/net/URL;)V", this, __args);
			} finally {
				// Frees the temporary Java string whether construction succeeded or threw.
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/constructor[@name='ESTRequestBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.est.ESTRequest']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/est/ESTRequest;)V", "")]
		public unsafe ESTRequestBuilder (global::Org.Spongycastle.Est.ESTRequest? request) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructor: an already attached Java object is kept as it
			// is.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null request is sent as a zero handle; no local reference is created here, so
			// unlike the string constructor there is nothing to free afterwards.
			__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/est/ESTRequest;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/est/ESTRequest;)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate for addHeader, built once on first use.
		/// </summary>
		static Delegate cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by AddHeader's Register attribute; it creates the addHeader callback
		/// delegate on the first call.
		/// </summary>
		static Delegate GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addHeader_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddHeader_Ljava_lang_String_Ljava_lang_String_);
			return cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls addHeader on an object whose managed peer overrides AddHeader.
		/// </summary>
		static IntPtr n_AddHeader_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Key and value are copied into managed strings without taking their references, which
			// the Java caller still owns.
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The builder returned by the override goes back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AddHeader (key, value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='addHeader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)Lorg/spongycastle/est/ESTRequestBuilder;", "GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? AddHeader (string? key, string? value)
		{
			// Both header strings become new Java strings, and the finally block deletes both
			// after the call, including when it throws.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// A virtual invoke, so an override in a Java subclass runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addHeader.(Ljava/lang/String;Ljava/lang/String;)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
				// Wraps the builder Java returns, so calls can be chained on the result.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for build.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Runs when Java calls build on an object whose managed peer overrides Build.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ESTRequest produced by the managed Build goes back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lorg/spongycastle/est/ESTRequest;", "GetBuildHandler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequest? Build ()
		{
			// No arguments, so null is passed instead of an argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lorg/spongycastle/est/ESTRequest;", this, null);
			// Wraps the assembled Java request as an ESTRequest peer, or null if Java returns
			// null.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for setHeader.
		/// </summary>
		static Delegate cb_setHeader_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHeader_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setHeader_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setHeader_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetHeader_Ljava_lang_String_Ljava_lang_String_);
			return cb_setHeader_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirror of the addHeader callback, forwarding to the managed SetHeader instead.
		/// </summary>
		static IntPtr n_SetHeader_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The result of the managed SetHeader goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetHeader (key, value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='setHeader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setHeader", "(Ljava/lang/String;Ljava/lang/String;)Lorg/spongycastle/est/ESTRequestBuilder;", "GetSetHeader_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? SetHeader (string? key, string? value)
		{
			// Same marshalling as AddHeader: two temporary Java strings, both freed in finally.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// Forwards to the Java setHeader method; the wrapped builder it returns is handed
				// back below.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setHeader.(Ljava/lang/String;Ljava/lang/String;)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for withClient.
		/// </summary>
		static Delegate cb_withClient_Lorg_spongycastle_est_ESTClient_;
#pragma warning disable 0169
		static Delegate GetWithClient_Lorg_spongycastle_est_ESTClient_Handler ()
		{
			if (cb_withClient_Lorg_spongycastle_est_ESTClient_ == null)
				cb_withClient_Lorg_spongycastle_est_ESTClient_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithClient_Lorg_spongycastle_est_ESTClient_);
			return cb_withClient_Lorg_spongycastle_est_ESTClient_;
		}

		/// <summary>
		/// Runs when Java calls withClient on an object whose managed peer overrides WithClient.
		/// </summary>
		static IntPtr n_WithClient_Lorg_spongycastle_est_ESTClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_client)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The client comes in as a borrowed reference, so it is wrapped without taking
			// ownership.
			global::Org.Spongycastle.Est.IESTClient? client = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTClient> (native_client, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithClient (client));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='withClient' and count(parameter)=1 and parameter[1][@type='org.spongycastle.est.ESTClient']]"
		[Register ("withClient", "(Lorg/spongycastle/est/ESTClient;)Lorg/spongycastle/est/ESTRequestBuilder;", "GetWithClient_Lorg_spongycastle_est_ESTClient_Handler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? WithClient (global::Org.Spongycastle.Est.IESTClient? client)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object reads the client's existing handle; an IESTClient
			// implementation that is not a Java.Lang.Object makes this cast throw
			// InvalidCastException, and null is sent as zero.
			__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withClient.(Lorg/spongycastle/est/ESTClient;)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
			// Wraps the builder returned by withClient.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for withConnectionListener.
		/// </summary>
		static Delegate cb_withConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_;
#pragma warning disable 0169
		static Delegate GetWithConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_Handler ()
		{
			if (cb_withConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_ == null)
				cb_withConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_);
			return cb_withConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_;
		}

		static IntPtr n_WithConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is wrapped as its managed interface without taking over the caller's
			// reference.
			global::Org.Spongycastle.Est.IESTSourceConnectionListener? listener = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTSourceConnectionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithConnectionListener (listener));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='withConnectionListener' and count(parameter)=1 and parameter[1][@type='org.spongycastle.est.ESTSourceConnectionListener']]"
		[Register ("withConnectionListener", "(Lorg/spongycastle/est/ESTSourceConnectionListener;)Lorg/spongycastle/est/ESTRequestBuilder;", "GetWithConnectionListener_Lorg_spongycastle_est_ESTSourceConnectionListener_Handler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? WithConnectionListener (global::Org.Spongycastle.Est.IESTSourceConnectionListener? listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends the listener's existing handle, or zero for null; like WithClient, the
			// listener must be a Java.Lang.Object for the cast to succeed.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withConnectionListener.(Lorg/spongycastle/est/ESTSourceConnectionListener;)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for withData.
		/// </summary>
		static Delegate cb_withData_arrayB;
#pragma warning disable 0169
		static Delegate GetWithData_arrayBHandler ()
		{
			if (cb_withData_arrayB == null)
				cb_withData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithData_arrayB);
			return cb_withData_arrayB;
		}

		/// <summary>
		/// Runs when Java calls withData on an object whose managed peer overrides WithData.
		/// </summary>
		static IntPtr n_WithData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte[] into a new managed array; a null Java array gives
			// null.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed override works on that copy, not on the Java array itself.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithData (data));
			// Writes the managed array back into the Java array so changes the override made in
			// place reach the Java caller; skipped for a null array.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='withData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("withData", "([B)Lorg/spongycastle/est/ESTRequestBuilder;", "GetWithData_arrayBHandler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? WithData (byte[]? data)
		{
			// NewArray copies the managed bytes into a new Java byte[]; for data = {1, 2, 3} Java
			// gets its own three-element array, and null gives a zero handle.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withData.([B)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs in finally, so even when the Java call throws, data receives whatever is in
				// the Java array; a null array has no Java array to copy or free.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for withHijacker.
		/// </summary>
		static Delegate cb_withHijacker_Lorg_spongycastle_est_ESTHijacker_;
#pragma warning disable 0169
		static Delegate GetWithHijacker_Lorg_spongycastle_est_ESTHijacker_Handler ()
		{
			if (cb_withHijacker_Lorg_spongycastle_est_ESTHijacker_ == null)
				cb_withHijacker_Lorg_spongycastle_est_ESTHijacker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithHijacker_Lorg_spongycastle_est_ESTHijacker_);
			return cb_withHijacker_Lorg_spongycastle_est_ESTHijacker_;
		}

		static IntPtr n_WithHijacker_Lorg_spongycastle_est_ESTHijacker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hijacker)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The hijacker arrives as a borrowed reference and is wrapped without taking
			// ownership.
			global::Org.Spongycastle.Est.IESTHijacker? hijacker = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTHijacker> (native_hijacker, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithHijacker (hijacker));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='withHijacker' and count(parameter)=1 and parameter[1][@type='org.spongycastle.est.ESTHijacker']]"
		[Register ("withHijacker", "(Lorg/spongycastle/est/ESTHijacker;)Lorg/spongycastle/est/ESTRequestBuilder;", "GetWithHijacker_Lorg_spongycastle_est_ESTHijacker_Handler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? WithHijacker (global::Org.Spongycastle.Est.IESTHijacker? hijacker)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends the hijacker's existing handle, or zero for null, through the same
			// Java.Lang.Object cast as the other object arguments.
			__args [0] = new JniArgumentValue ((hijacker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hijacker).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withHijacker.(Lorg/spongycastle/est/ESTHijacker;)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for withURL.
		/// </summary>
		static Delegate cb_withURL_Ljava_net_URL_;
#pragma warning disable 0169
		static Delegate GetWithURL_Ljava_net_URL_Handler ()
		{
			if (cb_withURL_Ljava_net_URL_ == null)
				cb_withURL_Ljava_net_URL_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithURL_Ljava_net_URL_);
			return cb_withURL_Ljava_net_URL_;
		}

		static IntPtr n_WithURL_Ljava_net_URL_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Org.Spongycastle.Est.ESTRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The URL is wrapped as a java.net.URL binding without taking over the caller's
			// reference.
			global::Java.Net.URL? url = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithURL (url));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequestBuilder']/method[@name='withURL' and count(parameter)=1 and parameter[1][@type='java.net.URL']]"
		[Register ("withURL", "(Ljava/net/URL;)Lorg/spongycastle/est/ESTRequestBuilder;", "GetWithURL_Ljava_net_URL_Handler")]
		public unsafe virtual global::Org.Spongycastle.Est.ESTRequestBuilder? WithURL (global::Java.Net.URL? url)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the URL's existing handle, or zero for null; no reference is created, so
			// nothing needs freeing.
			__args [0] = new JniArgumentValue ((url == null) ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("withURL.(Ljava/net/URL;)Lorg/spongycastle/est/ESTRequestBuilder;", this, __args);
			// Wraps the builder returned by withURL, completing the chain of builder calls.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
