/*
 * Wraps a Java CSRRequestResponse object so managed code can build one from a
 * CSRAttributesResponse and an ISource, then read its values back. Each property getter calls the
 * matching Java method over JNI through the shared _members table and wraps the returned reference
 * as a managed object. Calls can also go the other way: each getter has a static handler whose
 * cached delegate lets Java reach a managed override. That delegate's n_ method finds the managed
 * wrapper for the Java this reference, reads the virtual property and returns the result to Java
 * as a JNI handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Spongycastle.Est {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.est']/class[@name='CSRRequestResponse']"
	[global::Android.Runtime.Register ("org/spongycastle/est/CSRRequestResponse", DoNotGenerateAcw=true)]
	public class CSRRequestResponse : global::Java.Lang.Object {

		/// <summary>
		/// Single description of the Java class org/spongycastle/est/CSRRequestResponse. The
		/// constructor, every getter and the class-reference properties below look up their JNI
		/// methods and class handle through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/CSRRequestResponse", typeof (CSRRequestResponse));

		/// <summary>
		/// Raw JNI class reference taken from _members; declared new so this type exposes its own
		/// Java class rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base wrapper the Java class and managed type
		/// this binding stands for, both read from the same _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value decides whether this wrapper
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		protected CSRRequestResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='CSRRequestResponse']/constructor[@name='CSRRequestResponse' and count(parameter)=2 and parameter[1][@type='org.spongycastle.est.CSRAttributesResponse'] and parameter[2][@type='org.spongycastle.est.Source']]"
		[Register (".ctor", "(Lorg/spongycastle/est/CSRAttributesResponse;Lorg/spongycastle/est/Source;)V", "")]
		public unsafe CSRRequestResponse (global::Org.Spongycastle.Est.CSRAttributesResponse attributesResponse, global::Org.Spongycastle.Est.ISource session) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this instance, so a
			// second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/est/CSRAttributesResponse;Lorg/spongycastle/est/Source;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null attributesResponse is passed to Java as a null reference (IntPtr.Zero)
			// instead of failing here.
			__args [0] = new JniArgumentValue (attributesResponse == null ? IntPtr.Zero : attributesResponse.Handle);
			// session is typed as the ISource interface, so it is cast to Java.Lang.Object to
			// reach its JNI handle; the cast needs the implementation to derive from
			// Java.Lang.Object.
			__args [1] = new JniArgumentValue (session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
			// The order matters. StartCreateInstance creates the Java side for the signature in
			// __id, given the runtime type so a managed subclass is handled. SetHandle binds the
			// returned reference with TransferLocalRef, making this wrapper its owner. Only then
			// does FinishCreateInstance complete construction with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the getAttributesResponse callback from Java; stays null until the
		/// handler below is first asked for.
		/// </summary>
		static Delegate cb_getAttributesResponse;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AttributesResponse. It builds the delegate on the
		/// first call and returns the cached one on later calls.
		/// </summary>
		static Delegate GetGetAttributesResponseHandler ()
		{
			if (cb_getAttributesResponse == null)
				cb_getAttributesResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttributesResponse);
			return cb_getAttributesResponse;
		}

		static IntPtr n_GetAttributesResponse (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI call; the looked-up wrapper
			// must not take it over or delete it.
			CSRRequestResponse __this = global::Java.Lang.Object.GetObject<CSRRequestResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override is what Java sees. The result goes
			// back as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.AttributesResponse);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Est.CSRAttributesResponse AttributesResponse {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='CSRRequestResponse']/method[@name='getAttributesResponse' and count(parameter)=0]"
			[Register ("getAttributesResponse", "()Lorg/spongycastle/est/CSRAttributesResponse;", "GetGetAttributesResponseHandler")]
			get {
				// Calls the Java getter virtually and wraps the returned local reference.
				// TransferLocalRef hands ownership of that reference to the resulting wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.CSRAttributesResponse> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAttributesResponse.()Lorg/spongycastle/est/CSRAttributesResponse;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_hasAttributesResponse;
#pragma warning disable 0169
		static Delegate GetHasAttributesResponseHandler ()
		{
			if (cb_hasAttributesResponse == null)
				cb_hasAttributesResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasAttributesResponse);
			return cb_hasAttributesResponse;
		}

		static bool n_HasAttributesResponse (IntPtr jnienv, IntPtr native__this)
		{
			CSRRequestResponse __this = global::Java.Lang.Object.GetObject<CSRRequestResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasAttributesResponse;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasAttributesResponse {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='CSRRequestResponse']/method[@name='hasAttributesResponse' and count(parameter)=0]"
			[Register ("hasAttributesResponse", "()Z", "GetHasAttributesResponseHandler")]
			get {
				// The Java boolean comes back directly, with no object wrapping or reference to
				// release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasAttributesResponse.()Z", this, null);
			}
		}

		static Delegate cb_getSession;
#pragma warning disable 0169
		static Delegate GetGetSessionHandler ()
		{
			if (cb_getSession == null)
				cb_getSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSession);
			return cb_getSession;
		}

		static IntPtr n_GetSession (IntPtr jnienv, IntPtr native__this)
		{
			CSRRequestResponse __this = global::Java.Lang.Object.GetObject<CSRRequestResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Session);
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as plain Java.Lang.Object because the Java method's signature returns
		/// java.lang.Object; callers cast the result themselves.
		/// </summary>
		public virtual unsafe global::Java.Lang.Object Session {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='CSRRequestResponse']/method[@name='getSession' and count(parameter)=0]"
			[Register ("getSession", "()Ljava/lang/Object;", "GetGetSessionHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSession.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSource;
#pragma warning disable 0169
		static Delegate GetGetSourceHandler ()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSource);
			return cb_getSource;
		}

		static IntPtr n_GetSource (IntPtr jnienv, IntPtr native__this)
		{
			CSRRequestResponse __this = global::Java.Lang.Object.GetObject<CSRRequestResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Source);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getSource, a Java method separate from getSession, and wraps the result as
		/// ISource, the same type the constructor's session argument takes.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Est.ISource Source {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='CSRRequestResponse']/method[@name='getSource' and count(parameter)=0]"
			[Register ("getSource", "()Lorg/spongycastle/est/Source;", "GetGetSourceHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ISource> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSource.()Lorg/spongycastle/est/Source;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
