/*
 * Wraps a Java time-stamp response object so managed code can build one and read its status,
 * failure info, token and encoding through JNI. Each constructor creates the Java peer from a byte
 * array, a stream or an ASN.1 response object, then adopts its handle. Each property and method
 * forwards to the Java virtual method named by a "name.signature" id through the shared _members
 * table. For each Java method, a static handler and an n_ callback let Java call back into managed
 * overrides. Those handlers build their delegates lazily and cache them in static fields.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using System.IO;

namespace Org.Spongycastle.Tsp
{
	[global::Android.Runtime.Register("org/spongycastle/tsp/TimeStampResponse", DoNotGenerateAcw=true)]
	public class TimeStampResponse : global::Java.Lang.Object {
		/// <summary>
		/// Each cached callback delegate stays null until its Get...Handler runs for the first
		/// time, which creates and keeps it; the check is not locked, so two threads may each build
		/// one and the last write wins.
		/// </summary>
		static Delegate cb_getFailInfo;
		static Delegate cb_getStatus;
		static Delegate cb_getStatusString;
		static Delegate cb_getTimeStampToken;
		static Delegate cb_getEncoded;
		static Delegate cb_getEncoded_Ljava_lang_String_;
		static Delegate cb_validate_Lorg_spongycastle_tsp_TimeStampRequest_;

		/// <summary>
		/// The JNI class handle of the Java class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the same static table, so every instance resolves members through one cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the class handle and managed type used to tell
		/// whether a subclass is calling.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected TimeStampResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Looks up each member by its JNI name and signature text, for example "getStatus.()I", so
		/// the id strings below must match the Java signatures exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/tsp/TimeStampResponse", typeof (TimeStampResponse));
		
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe TimeStampResponse (byte[] resp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, for example when Java built
			// the object, so a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array passed as the single constructor
			// argument.
			IntPtr native_resp = global::Android.Runtime.JNIEnv.NewArray (resp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_resp);
				// StartCreateInstance returns the new Java object's reference, which SetHandle
				// adopts as a local reference; FinishCreateInstance then completes construction
				// with the same signature and arguments, so the three calls must agree.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// When resp is not null, any changes the Java constructor made to the array are
				// copied back into resp before its local reference is freed.
				if (resp != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_resp, resp);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_resp);
				}
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe TimeStampResponse (global::System.IO.Stream @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Adapts the managed stream into a Java InputStream local reference, which is deleted
			// in finally whether or not construction throws.
			IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_in);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_in);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/tsp/TimeStampResp;)V", "")]
		public unsafe TimeStampResponse (global::Org.Spongycastle.Asn1.Tsp.TimeStampResp resp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null resp becomes a null Java reference, so the null check is left to the Java
			// constructor.
			__args [0] = new JniArgumentValue ((resp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resp).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/tsp/TimeStampResp;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/tsp/TimeStampResp;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on FailInfo names this handler, and the delegate it returns lets
		/// Java calls to getFailInfo reach the managed property, including overrides.
		/// </summary>
		static Delegate GetGetFailInfoHandler ()
		{
			if (cb_getFailInfo == null)
				cb_getFailInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFailInfo);
			return cb_getFailInfo;
		}

		static IntPtr n_GetFailInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; the wrapper only
			// borrows it.
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind the managed result, which
			// Java receives as the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FailInfo);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.Cmp.PKIFailureInfo FailInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='getFailInfo' and count(parameter)=0]"
			[Register ("getFailInfo", "()Lorg/spongycastle/asn1/cmp/PKIFailureInfo;", "GetGetFailInfoHandler")]
			get {
				const string __id = "getFailInfo.()Lorg/spongycastle/asn1/cmp/PKIFailureInfo;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and frees it.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cmp.PKIFailureInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int crosses JNI unchanged, so no handle conversion is needed here or in the
			// Status getter.
			return __this.Status;
		}
#pragma warning restore 0169

		public virtual unsafe int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()I", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()I";
		
				// Calls getStatus on the Java object and returns its int as it is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusStringHandler ()
		{
			if (cb_getStatusString == null)
				cb_getStatusString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatusString);
			return cb_getStatusString;
		}

		static IntPtr n_GetStatusString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed string into a new Java string reference for the Java caller.
			return JNIEnv.NewString (__this.StatusString);
		}
#pragma warning restore 0169

		public virtual unsafe string StatusString {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='getStatusString' and count(parameter)=0]"
			[Register ("getStatusString", "()Ljava/lang/String;", "GetGetStatusStringHandler")]
			get {
				const string __id = "getStatusString.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reads the Java string into a managed string and releases the returned local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTimeStampTokenHandler ()
		{
			if (cb_getTimeStampToken == null)
				cb_getTimeStampToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeStampToken);
			return cb_getTimeStampToken;
		}

		static IntPtr n_GetTimeStampToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as n_GetFailInfo: the managed token is handed back to Java as a new
			// local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TimeStampToken);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampToken TimeStampToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='getTimeStampToken' and count(parameter)=0]"
			[Register ("getTimeStampToken", "()Lorg/spongycastle/tsp/TimeStampToken;", "GetGetTimeStampTokenHandler")]
			get {
				const string __id = "getTimeStampToken.()Lorg/spongycastle/tsp/TimeStampToken;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned token reference is adopted by a managed TimeStampToken wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetEncodedHandler ()
		{
			if (cb_getEncoded == null)
				cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
			return cb_getEncoded;
		}

		static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte array is copied into a new Java byte array for the caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the returned Java byte array into a new managed byte array and releases the
			// Java reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		static Delegate GetGetEncoded_Ljava_lang_String_Handler ()
		{
			if (cb_getEncoded_Ljava_lang_String_ == null)
				cb_getEncoded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetEncoded_Ljava_lang_String_);
			return cb_getEncoded_Ljava_lang_String_;
		}

		static IntPtr n_GetEncoded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encoding)
		{
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The encoding argument is borrowed, not owned, so Java keeps responsibility for
			// native_encoding.
			string encoding = JNIEnv.GetString (native_encoding, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetEncoded (encoding));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='getEncoded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getEncoded", "(Ljava/lang/String;)[B", "GetGetEncoded_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] GetEncoded (string encoding)
		{
			const string __id = "getEncoded.(Ljava/lang/String;)[B";
			
			// The encoding name goes over as a new Java string whose local reference is deleted in
			// finally, even when the Java call throws.
			IntPtr native_encoding = JNIEnv.NewString (encoding);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encoding);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Same copy as GetEncoded(), but the Java method picks its output format from the
				// encoding argument.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_encoding);
			}
		}

#pragma warning disable 0169
		static Delegate GetValidate_Lorg_spongycastle_tsp_TimeStampRequest_Handler ()
		{
			if (cb_validate_Lorg_spongycastle_tsp_TimeStampRequest_ == null)
				cb_validate_Lorg_spongycastle_tsp_TimeStampRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Validate_Lorg_spongycastle_tsp_TimeStampRequest_);
			return cb_validate_Lorg_spongycastle_tsp_TimeStampRequest_;
		}

		static void n_Validate_Lorg_spongycastle_tsp_TimeStampRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Org.Spongycastle.Tsp.TimeStampResponse __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The request is wrapped without taking ownership, since Java still holds
			// native_request.
			global::Org.Spongycastle.Tsp.TimeStampRequest request = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			// Has no return value; an exception thrown by a managed override leaves this callback.
			__this.Validate (request);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampResponse']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.tsp.TimeStampRequest']]"
		[Register ("validate", "(Lorg/spongycastle/tsp/TimeStampRequest;)V", "GetValidate_Lorg_spongycastle_tsp_TimeStampRequest_Handler")]
		public virtual unsafe void Validate (global::Org.Spongycastle.Tsp.TimeStampRequest request)
		{
			const string __id = "validate.(Lorg/spongycastle/tsp/TimeStampRequest;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null request becomes a null Java reference, so the null check is left to the Java
			// validate method.
			__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// Runs the Java validate method, which returns nothing; it reports a failed check only
			// by throwing, and that exception reaches the managed caller.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
