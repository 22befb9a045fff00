/*
 * Exposes a Java org.spongycastle.est.ESTRequest object to managed code. Each property getter and
 * WriteData look up the Java method by name and JNI signature in the shared _members table, invoke
 * it virtually on this object's handle, and wrap the returned reference as a managed value. Calls
 * in the other direction go through the static n_ callbacks, which Java reaches through delegates
 * handed out by the Get...Handler connectors named in each Register attribute. Each callback finds
 * the managed peer from the native this pointer, calls the managed member, which a subclass may
 * override, and turns the result back into a JNI local reference. The peer table and the cached
 * callback delegates are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Est {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTRequest", DoNotGenerateAcw=true)]
	public partial class ESTRequest : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type once for the whole type; every getter,
		/// callback and WriteData call below finds its Java method here through a "name.signature"
		/// key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/ESTRequest", typeof (ESTRequest));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class handle as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, also taken from the peer table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='getClient' and count(parameter)=0]"
		public unsafe virtual global::Org.Spongycastle.Est.IESTClient Client
		{
			// The third Register argument names the connector below, which supplies the native
			// callback used when Java calls getClient on an object whose managed peer overrides
			// Client.
			[Register ("getClient", "()Lorg/spongycastle/est/ESTClient;", "GetGetClientHandler")]
			get
			{
				// A virtual invoke, so a Java subclass's override is the one that runs; the result
				// is a local reference owned by this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClient.()Lorg/spongycastle/est/ESTClient;", this, null);
				// TransferLocalRef hands that local reference to the wrapper instead of leaving it
				// behind; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache, filled on the first connector call and reused afterwards.
		/// </summary>
		static global::System.Delegate cb_getClient;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getClient callback delegate on first request; only the Register attribute
		/// refers to this method by name.
		/// </summary>
		static Delegate GetGetClientHandler ()
		{
			if (cb_getClient == null)
				cb_getClient = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClient);
			return cb_getClient;
		}

		/// <summary>
		/// Runs when Java calls getClient, so a managed override of Client answers the Java caller.
		/// </summary>
		static IntPtr n_GetClient (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this; the ! asserts that a
			// managed peer is found for it.
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a fresh local reference to the managed result, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.Client);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='getHeaders' and count(parameter)=0]"
		public unsafe virtual System.Collections.Generic.IDictionary<string, string[]> Headers
		{
			[Register ("getHeaders", "()Ljava/util/Map;", "GetGetHeadersHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHeaders.()Ljava/util/Map;", this, null);
				// Converts the returned java.util.Map into a dictionary of header names to string
				// arrays, taking over the local reference.
				return global::Android.Runtime.JavaDictionary<string, string[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_getHeaders;
#pragma warning disable 0169
		static Delegate GetGetHeadersHandler ()
		{
			if (cb_getHeaders == null)
				cb_getHeaders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeaders);
			return cb_getHeaders;
		}

		static IntPtr n_GetHeaders (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed dictionary back into a Java Map reference for the Java caller.
			return global::Android.Runtime.JavaDictionary<string, string[]>.ToLocalJniHandle (__this.Headers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='getHijacker' and count(parameter)=0]"
		public unsafe virtual global::Org.Spongycastle.Est.IESTHijacker Hijacker
		{
			[Register ("getHijacker", "()Lorg/spongycastle/est/ESTHijacker;", "GetGetHijackerHandler")]
			get
			{
				// Same pattern as Client, for getHijacker.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHijacker.()Lorg/spongycastle/est/ESTHijacker;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTHijacker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_getHijacker;
#pragma warning disable 0169
		static Delegate GetGetHijackerHandler ()
		{
			if (cb_getHijacker == null)
				cb_getHijacker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHijacker);
			return cb_getHijacker;
		}

		static IntPtr n_GetHijacker (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed Hijacker value goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Hijacker);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='getListener' and count(parameter)=0]"
		public unsafe virtual global::Org.Spongycastle.Est.IESTSourceConnectionListener Listener
		{
			[Register ("getListener", "()Lorg/spongycastle/est/ESTSourceConnectionListener;", "GetGetListenerHandler")]
			get
			{
				// Same pattern as Client, for getListener.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getListener.()Lorg/spongycastle/est/ESTSourceConnectionListener;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTSourceConnectionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_getListener;
#pragma warning disable 0169
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListener);
			return cb_getListener;
		}

		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener returned by the managed property goes back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='getMethod' and count(parameter)=0]"
		public unsafe virtual string? Method
		{
			[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMethod.()Ljava/lang/String;", this, null);
				// GetString copies the Java string into a managed string and frees the local
				// reference; a null reference yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_getMethod;
#pragma warning disable 0169
		static Delegate GetGetMethodHandler ()
		{
			if (cb_getMethod == null)
				cb_getMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMethod);
			return cb_getMethod;
		}

		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString makes a fresh Java string from the managed value for the Java caller.
			return JNIEnv.NewString (__this.Method);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='getURL' and count(parameter)=0]"
		public unsafe virtual global::Java.Net.URL? URL
		{
			[Register ("getURL", "()Ljava/net/URL;", "GetGetURLHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getURL.()Ljava/net/URL;", this, null);
				// Wraps the returned java.net.URL as its managed binding type, or null.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_getURL;
#pragma warning disable 0169
		static Delegate GetGetURLHandler ()
		{
			if (cb_getURL == null)
				cb_getURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetURL);
			return cb_getURL;
		}

		static IntPtr n_GetURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed URL back as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.URL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='ESTRequest']/method[@name='writeData' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeData", "(Ljava/io/OutputStream;)V", "GetWriteData_Ljava_io_OutputStream_Handler")]
		public unsafe virtual void WriteData (global::System.IO.Stream? os)
		{
			// Wraps the managed stream as a Java OutputStream local reference, so the Java method
			// writes into the caller's Stream.
			IntPtr native_os = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (os);
			// The try/finally frees that local reference even if the Java call throws.
			try {
				// One-slot argument array on the stack, valid only for the length of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_os);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeData.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_os);
			}
		}

		static global::System.Delegate cb_writeData_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteData_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeData_Ljava_io_OutputStream_ == null)
				cb_writeData_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteData_Ljava_io_OutputStream_);
			return cb_writeData_Ljava_io_OutputStream_;
		}

		static void n_WriteData_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_os)
		{
			global::Org.Spongycastle.Est.ESTRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java OutputStream is wrapped as a managed Stream without taking ownership, so
			// the override writes directly into the Java caller's stream.
			global::System.IO.Stream? os = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_os, JniHandleOwnership.DoNotTransfer);
			__this.WriteData (os);
		}
#pragma warning restore 0169

	}
}
