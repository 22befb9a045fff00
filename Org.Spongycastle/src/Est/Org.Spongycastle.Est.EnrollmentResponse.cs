/*
 * Binds the Java EnrollmentResponse, which is built from a Store, a long notBefore value, an
 * ESTRequest to retry and an ISource. IsCompleted, NotBefore, RequestToRetry, Session, Source and
 * Store, and the CanRetry method, each call the Java method of the matching name over JNI through
 * the shared _members table. Their answers therefore come from the Java object, not from managed
 * fields. Each member also has a lazily cached static delegate and an n_ callback. Java uses that
 * callback to reach a managed override: it finds the managed wrapper for the Java this reference
 * and returns the virtual member's result.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Spongycastle.Est {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']"
	[global::Android.Runtime.Register ("org/spongycastle/est/EnrollmentResponse", DoNotGenerateAcw=true)]
	public class EnrollmentResponse : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI description of org/spongycastle/est/EnrollmentResponse. The constructor,
		/// every getter and CanRetry look up their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/EnrollmentResponse", typeof (EnrollmentResponse));

		/// <summary>
		/// Class handle for this exact Java type; declared new to replace the base class's member.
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
		/// Wraps an existing Java EnrollmentResponse. transfer decides whether this wrapper owns
		/// javaReference.
		/// </summary>
		protected EnrollmentResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/constructor[@name='EnrollmentResponse' and count(parameter)=4 and parameter[1][@type='org.spongycastle.util.Store'] and parameter[2][@type='long'] and parameter[3][@type='org.spongycastle.est.ESTRequest'] and parameter[4][@type='org.spongycastle.est.Source']]"
		[Register (".ctor", "(Lorg/spongycastle/util/Store;JLorg/spongycastle/est/ESTRequest;Lorg/spongycastle/est/Source;)V", "")]
		public unsafe EnrollmentResponse (global::Org.Spongycastle.Util.IStore store, long notBefore, global::Org.Spongycastle.Est.ESTRequest requestToRetry, global::Org.Spongycastle.Est.ISource session) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/util/Store;JLorg/spongycastle/est/ESTRequest;Lorg/spongycastle/est/Source;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// store and session are interface-typed, so each is cast to Java.Lang.Object to get
			// its handle; null becomes IntPtr.Zero before the cast is reached.
			__args [0] = new JniArgumentValue (store == null ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
			// notBefore is passed as a 64-bit Java long (the J in the signature), so the full
			// range of C# long survives unchanged.
			__args [1] = new JniArgumentValue (notBefore);
			// A null requestToRetry reaches Java as a null ESTRequest reference.
			__args [2] = new JniArgumentValue (requestToRetry == null ? IntPtr.Zero : requestToRetry.Handle);
			__args [3] = new JniArgumentValue (session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
			// StartCreateInstance creates the Java side using the runtime type. SetHandle makes
			// this wrapper own the new reference, and only after that does FinishCreateInstance
			// complete construction with the same four arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to isCompleted; stays null until GetIsCompletedHandler
		/// first runs.
		/// </summary>
		static Delegate cb_isCompleted;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsCompleted. It creates the delegate on the first
		/// call and reuses it afterwards.
		/// </summary>
		static Delegate GetIsCompletedHandler ()
		{
			if (cb_isCompleted == null)
				cb_isCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCompleted);
			return cb_isCompleted;
		}

		static bool n_IsCompleted (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI call and must not be released
			// by the looked-up wrapper.
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCompleted;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsCompleted {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='isCompleted' and count(parameter)=0]"
			[Register ("isCompleted", "()Z", "GetIsCompletedHandler")]
			get {
				// Returns Java's isCompleted result directly; it is not computed from any managed
				// state.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCompleted.()Z", this, null);
			}
		}

		static Delegate cb_getNotBefore;
#pragma warning disable 0169
		static Delegate GetGetNotBeforeHandler ()
		{
			if (cb_getNotBefore == null)
				cb_getNotBefore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNotBefore);
			return cb_getNotBefore;
		}

		static long n_GetNotBefore (IntPtr jnienv, IntPtr native__this)
		{
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NotBefore;
		}
#pragma warning restore 0169

		public virtual unsafe long NotBefore {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='getNotBefore' and count(parameter)=0]"
			[Register ("getNotBefore", "()J", "GetGetNotBeforeHandler")]
			get {
				// InvokeVirtualInt64Method matches the ()J signature. A Java long maps to C# long,
				// so the value is returned bit for bit.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getNotBefore.()J", this, null);
			}
		}

		static Delegate cb_getRequestToRetry;
#pragma warning disable 0169
		static Delegate GetGetRequestToRetryHandler ()
		{
			if (cb_getRequestToRetry == null)
				cb_getRequestToRetry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestToRetry);
			return cb_getRequestToRetry;
		}

		static IntPtr n_GetRequestToRetry (IntPtr jnienv, IntPtr native__this)
		{
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property so a managed override is honoured. ToLocalJniHandle
			// returns a new local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.RequestToRetry);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Est.ESTRequest RequestToRetry {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='getRequestToRetry' and count(parameter)=0]"
			[Register ("getRequestToRetry", "()Lorg/spongycastle/est/ESTRequest;", "GetGetRequestToRetryHandler")]
			get {
				// Wraps the Java ESTRequest from getRequestToRetry. TransferLocalRef gives the
				// wrapper ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTRequest> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestToRetry.()Lorg/spongycastle/est/ESTRequest;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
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
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Session);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object Session {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='getSession' and count(parameter)=0]"
			[Register ("getSession", "()Ljava/lang/Object;", "GetGetSessionHandler")]
			get {
				// Session is typed as plain Java.Lang.Object because the Java method's signature
				// returns java.lang.Object; callers cast it themselves.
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
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Source);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Est.ISource Source {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='getSource' and count(parameter)=0]"
			[Register ("getSource", "()Lorg/spongycastle/est/Source;", "GetGetSourceHandler")]
			get {
				// Reads getSource, which is a Java method separate from getSession, and wraps its
				// result as ISource.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ISource> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSource.()Lorg/spongycastle/est/Source;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStore;
#pragma warning disable 0169
		static Delegate GetGetStoreHandler ()
		{
			if (cb_getStore == null)
				cb_getStore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStore);
			return cb_getStore;
		}

		static IntPtr n_GetStore (IntPtr jnienv, IntPtr native__this)
		{
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed Store property, so an override decides what Java receives, then
			// passes it back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Store);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Util.IStore Store {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='getStore' and count(parameter)=0]"
			[Register ("getStore", "()Lorg/spongycastle/util/Store;", "GetGetStoreHandler")]
			get {
				// Wraps the Java Store returned by getStore as an IStore; the wrapper owns the
				// local reference it was given.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStore.()Lorg/spongycastle/util/Store;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the canRetry callback; unlike the other callbacks it wraps a method,
		/// not a property getter.
		/// </summary>
		static Delegate cb_canRetry;
#pragma warning disable 0169
		static Delegate GetCanRetryHandler ()
		{
			if (cb_canRetry == null)
				cb_canRetry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanRetry);
			return cb_canRetry;
		}

		/// <summary>
		/// Runs when Java calls canRetry on an object backed by this managed type. It calls the
		/// virtual CanRetry method so that a managed override is what Java gets.
		/// </summary>
		static bool n_CanRetry (IntPtr jnienv, IntPtr native__this)
		{
			EnrollmentResponse __this = global::Java.Lang.Object.GetObject<EnrollmentResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanRetry ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.est']/class[@name='EnrollmentResponse']/method[@name='canRetry' and count(parameter)=0]"
		[Register ("canRetry", "()Z", "GetCanRetryHandler")]
		public virtual unsafe bool CanRetry ()
		{
			// CanRetry is exposed as a method rather than a property. Its boolean comes straight
			// from the Java canRetry call.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canRetry.()Z", this, null);
		}

	}
}
