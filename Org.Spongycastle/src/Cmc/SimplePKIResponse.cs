/*
 * Wraps a Java object holding a response, built either from its encoded bytes or from a
 * ContentInfo. Each constructor creates the Java object and binds this instance to it. The CRLs
 * and Certificates properties and GetEncoded forward to the Java getters through the shared
 * _members table, then wrap or copy what comes back. Each getter also has a cached delegate and an
 * n_ callback, so a Java call can reach a managed subclass that overrides it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cmc {
	/// <java-name>
	/// org/spongycastle/cmc/SimplePKIResponse
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cmc/SimplePKIResponse", DoNotGenerateAcw=true)]
	public class SimplePKIResponse : global::Java.Lang.Object, global::Org.Spongycastle.Util.IEncodable {
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java reference; transfer decides whether this wrapper owns it.
		/// </summary>
		protected SimplePKIResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='SimplePKIResponse']/constructor[@name='SimplePKIResponse' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe SimplePKIResponse (byte[] responseEncoding)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side activated this instance, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array, which is passed to the Java
			// constructor.
			IntPtr native_responseEncoding = JNIEnv.NewArray (responseEncoding);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_responseEncoding);
				// The object is allocated and bound to this wrapper before FinishCreateInstance
				// runs the Java constructor, so callbacks made during construction find the
				// managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// After construction, the Java array's contents are copied back into the caller's
				// array, so the caller sees any change the Java side made, and the local reference
				// is freed. Both steps are skipped for a null argument.
				if (responseEncoding != null) {
					JNIEnv.CopyArray (native_responseEncoding, responseEncoding);
					JNIEnv.DeleteLocalRef (native_responseEncoding);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='SimplePKIResponse']/constructor[@name='SimplePKIResponse' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.cms.ContentInfo']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/cms/ContentInfo;)V", "")]
		public unsafe SimplePKIResponse (global::Org.Spongycastle.Asn1.Cms.ContentInfo signedData)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null ContentInfo is passed to Java as null; this code does not reject it.
			__args [0] = new JniArgumentValue (signedData == null ? IntPtr.Zero : signedData.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/cms/ContentInfo;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the getCRLs callback, built on first request by GetGetCRLsHandler,
		/// which the Register attribute on CRLs names.
		/// </summary>
		static Delegate cb_getCRLs;
#pragma warning disable 0169
		static Delegate GetGetCRLsHandler ()
		{
			if (cb_getCRLs == null)
				cb_getCRLs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCRLs);
			return cb_getCRLs;
		}

		/// <summary>
		/// Runs when Java calls getCRLs on an instance whose managed type overrides CRLs. It wraps
		/// the Java this without taking its reference, reads the managed property and gives Java a
		/// new local reference to the result.
		/// </summary>
		static IntPtr n_GetCRLs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cmc.SimplePKIResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CRLs);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Util.IStore CRLs {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='SimplePKIResponse']/method[@name='getCRLs' and count(parameter)=0]"
			[Register ("getCRLs", "()Lorg/spongycastle/util/Store;", "GetGetCRLsHandler")]
			get {
				const string __id = "getCRLs.()Lorg/spongycastle/util/Store;";
				// The key joins the Java name and JNI signature with a dot, and _members resolves
				// the method ID from it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper own and release the local reference;
				// a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching as cb_getCRLs, but for getCertificates.
		/// </summary>
		static Delegate cb_getCertificates;
#pragma warning disable 0169
		static Delegate GetGetCertificatesHandler ()
		{
			if (cb_getCertificates == null)
				cb_getCertificates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCertificates);
			return cb_getCertificates;
		}

		static IntPtr n_GetCertificates (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cmc.SimplePKIResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Certificates);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Util.IStore Certificates {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='SimplePKIResponse']/method[@name='getCertificates' and count(parameter)=0]"
			[Register ("getCertificates", "()Lorg/spongycastle/util/Store;", "GetGetCertificatesHandler")]
			get {
				const string __id = "getCertificates.()Lorg/spongycastle/util/Store;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cmc.SimplePKIResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a fresh Java byte array filled from the managed result of GetEncoded.
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cmc']/class[@name='SimplePKIResponse']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public virtual unsafe byte[] GetEncoded ()
		{
			const string __id = "getEncoded.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the returned Java byte array into a new managed byte[] and releases the local
			// reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Shared JNI lookup table for this class; every constructor and getter here resolves its
		/// Java member through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cmc/SimplePKIResponse", typeof (SimplePKIResponse));
	}
}
