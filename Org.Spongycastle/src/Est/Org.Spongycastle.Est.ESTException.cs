/*
 * Binds the Java ESTException, an IOException subtype, so managed code can create and catch it
 * with a message, an optional cause, and optionally a status code and a body stream. Each
 * constructor turns its managed arguments into JNI values and creates the Java object through
 * _members. Temporary local references are released in a finally block, so they are freed even
 * when creation throws. StatusCode and Body read their values back from the Java object. Their
 * static n_ handlers let Java reach managed overrides of those getters.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Spongycastle.Est {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTException']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTException", DoNotGenerateAcw=true)]
	public class ESTException : global::Java.IO.IOException {

		/// <summary>
		/// Shared JNI description of org/spongycastle/est/ESTException. All constructors and
		/// getters resolve their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/ESTException", typeof (ESTException));

		/// <summary>
		/// Class reference for this exact Java exception type; declared new to replace the
		/// IOException binding's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception object. transfer decides whether this wrapper owns
		/// javaReference.
		/// </summary>
		protected ESTException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTException']/constructor[@name='ESTException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ESTException (string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try so the finally block can always delete it; a null msg becomes
			// a null Java string reference.
			IntPtr native_msg = JNIEnv.NewString (msg);
			const string __id = "(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				// StartCreateInstance, then SetHandle, then FinishCreateInstance must run in this
				// order. The wrapper must own the new reference before construction finishes with
				// the same __args.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the local string reference whether or not construction threw. This keeps
				// the thread's JNI local reference table from filling up when many exceptions are
				// built.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTException']/constructor[@name='ESTException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe ESTException (string msg, global::Java.Lang.Throwable cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				// A null cause reaches Java as a null Throwable reference.
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTException']/constructor[@name='ESTException' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='int'] and parameter[4][@type='java.io.InputStream']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;ILjava/io/InputStream;)V", "")]
		public unsafe ESTException (string message, global::Java.Lang.Throwable cause, int statusCode, global::System.IO.Stream body) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			// Wraps the managed Stream as a Java InputStream and yields a local reference. The
			// finally block deletes that reference after the constructor call, together with
			// native_message.
			IntPtr native_body = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (body);
			const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;ILjava/io/InputStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				// statusCode crosses as a Java int with its value unchanged, for example 404 stays
				// 404.
				__args [2] = new JniArgumentValue (statusCode);
				__args [3] = new JniArgumentValue (native_body);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_body);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getBody; built once on first request by
		/// GetGetBodyHandler.
		/// </summary>
		static Delegate cb_getBody;
#pragma warning disable 0169
		static Delegate GetGetBodyHandler ()
		{
			if (cb_getBody == null)
				cb_getBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBody);
			return cb_getBody;
		}

		static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
		{
			ESTException __this = global::Java.Lang.Object.GetObject<ESTException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Body stream has to be turned back into a Java InputStream reference
			// before Java can use it.
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.Body);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.IO.Stream Body {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTException']/method[@name='getBody' and count(parameter)=0]"
			[Register ("getBody", "()Ljava/io/InputStream;", "GetGetBodyHandler")]
			get {
				// Wraps the Java InputStream from getBody as a managed Stream. TransferLocalRef
				// gives the result ownership of the returned local reference.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBody.()Ljava/io/InputStream;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// Runs when Java calls getStatusCode on an object backed by this managed type.
		/// DoNotTransfer leaves native__this with the JNI caller.
		/// </summary>
		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			ESTException __this = global::Java.Lang.Object.GetObject<ESTException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusCode;
		}
#pragma warning restore 0169

		public virtual unsafe int StatusCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTException']/method[@name='getStatusCode' and count(parameter)=0]"
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				// The int comes straight from Java's getStatusCode with no conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getStatusCode.()I", this, null);
			}
		}
	}
}
