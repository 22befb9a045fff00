/*
 * Exposes the Java NoticeReference ASN.1 object, an organization paired with a list of notice
 * numbers, to managed code through JNI. Three constructors accept the organization as a string or
 * a DisplayText and the numbers as a Java Vector or an ASN1EncodableVector; each builds the Java
 * object and binds its handle to this instance before the Java constructor runs. Reads go out to
 * Java by method name and signature through the shared _members cache, and the handler and n_
 * pairs let Java call back into managed overrides of Organization, GetNoticeNumbers and
 * ToASN1Primitive. GetInstance wraps whatever the static Java getInstance returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Spongycastle.Asn1.X509 {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/NoticeReference", DoNotGenerateAcw=true)]
	public class NoticeReference : global::Org.Spongycastle.Asn1.ASN1Object {
		/// <summary>
		/// Per-class JNI member cache keyed by the Java class name; constructor and method lookups
		/// below use the exact signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/NoticeReference", typeof (NoticeReference));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this instance takes
		/// ownership of the reference.
		/// </summary>
		protected NoticeReference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/constructor[@name='NoticeReference' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Vector']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Vector;)V", "")]
		public unsafe NoticeReference (string? organization, global::Java.Util.Vector? numbers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java peer exists, so the constructor returns without
			// making another.
			if (Handle != IntPtr.Zero)
				return;


			// The organization string becomes a JNI local reference that must be freed, hence the
			// try/finally.
			IntPtr native_organization = JNIEnv.NewString (organization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_organization);
				// The Vector is passed by its existing handle, or as a Java null when absent; no
				// temporary reference is made for it.
				__args [1] = new JniArgumentValue ((numbers == null) ? IntPtr.Zero : ((global::Java.Lang.Object) numbers).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Vector;)V", this.GetType (), __args);
				// Binding the handle before FinishCreateInstance lets any callback during the Java
				// constructor find this managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Vector;)V", this, __args);
			} finally {
				// Frees the string's local reference even if construction throws; the Vector's
				// handle belongs to the caller and is left alone.
				JNIEnv.DeleteLocalRef (native_organization);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/constructor[@name='NoticeReference' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.spongycastle.asn1.ASN1EncodableVector']]"
		[Register (".ctor", "(Ljava/lang/String;Lorg/spongycastle/asn1/ASN1EncodableVector;)V", "")]
		public unsafe NoticeReference (string? organization, global::Org.Spongycastle.Asn1.ASN1EncodableVector? noticeNumbers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors when a Java peer already exists.
			if (Handle != IntPtr.Zero)
				return;


			IntPtr native_organization = JNIEnv.NewString (organization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_organization);
				// The ASN1EncodableVector is passed by its own handle, or a Java null when absent.
				__args [1] = new JniArgumentValue ((noticeNumbers == null) ? IntPtr.Zero : noticeNumbers.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lorg/spongycastle/asn1/ASN1EncodableVector;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lorg/spongycastle/asn1/ASN1EncodableVector;)V", this, __args);
			} finally {
				// Only the temporary string reference is released here.
				JNIEnv.DeleteLocalRef (native_organization);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/constructor[@name='NoticeReference' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.DisplayText'] and parameter[2][@type='org.spongycastle.asn1.ASN1EncodableVector']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/DisplayText;Lorg/spongycastle/asn1/ASN1EncodableVector;)V", "")]
		public unsafe NoticeReference (global::Org.Spongycastle.Asn1.X509.DisplayText? organization, global::Org.Spongycastle.Asn1.ASN1EncodableVector? noticeNumbers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when the Java peer already exists.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are existing Java objects passed by handle, so no temporaries are
			// created and no finally block is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((organization == null) ? IntPtr.Zero : organization.Handle);
			__args [1] = new JniArgumentValue ((noticeNumbers == null) ? IntPtr.Zero : noticeNumbers.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x509/DisplayText;Lorg/spongycastle/asn1/ASN1EncodableVector;)V", this.GetType (), __args);
			// Takes over the new object's local reference before the Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x509/DisplayText;Lorg/spongycastle/asn1/ASN1EncodableVector;)V", this, __args);
		}

		/// <summary>
		/// Delegate created on first use and reused for every Java callback to getOrganization.
		/// </summary>
		static Delegate? cb_getOrganization;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Organization getter; the runtime calls it to get
		/// the native entry point Java invokes.
		/// </summary>
		static Delegate GetGetOrganizationHandler ()
		{
			if (cb_getOrganization == null)
				cb_getOrganization = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetOrganization);
			return cb_getOrganization;
		}

		/// <summary>
		/// Java-to-managed path: finds the managed object for the handle without taking ownership
		/// and reads the virtual Organization property, so a managed override is honoured.
		/// </summary>
		static IntPtr n_GetOrganization (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.X509.NoticeReference __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NoticeReference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the DisplayText back to Java as a local reference, or a Java null if the
			// property is null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Organization);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.X509.DisplayText? Organization {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/method[@name='getOrganization' and count(parameter)=0]"
			[Register ("getOrganization", "()Lorg/spongycastle/asn1/x509/DisplayText;", "GetGetOrganizationHandler")]
			get {
				const string __id = "getOrganization.()Lorg/spongycastle/asn1/x509/DisplayText;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned DisplayText and takes over its local reference; the result
				// may be null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.DisplayText> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getInstance", "(Ljava/lang/Object;)Lorg/spongycastle/asn1/x509/NoticeReference;", "")]
		public unsafe static global::Org.Spongycastle.Asn1.X509.NoticeReference? GetInstance (global::Java.Lang.Object? @as)
		{
			const string __id = "getInstance.(Ljava/lang/Object;)Lorg/spongycastle/asn1/x509/NoticeReference;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The argument reaches Java as its handle, or as a Java null when absent.
			__args [0] = new JniArgumentValue ((@as == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @as).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Returns the managed wrapper for the Java result, taking ownership of its local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NoticeReference> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getNoticeNumbers;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching as the organization handler, for getNoticeNumbers.
		/// </summary>
		static Delegate GetGetNoticeNumbersHandler ()
		{
			if (cb_getNoticeNumbers == null)
				cb_getNoticeNumbers = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetNoticeNumbers);
			return cb_getNoticeNumbers;
		}

		static IntPtr n_GetNoticeNumbers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.X509.NoticeReference __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NoticeReference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed override's ASN1Integer array into a new Java array for the Java
			// caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetNoticeNumbers ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/method[@name='getNoticeNumbers' and count(parameter)=0]"
		[Register ("getNoticeNumbers", "()[Lorg/spongycastle/asn1/ASN1Integer;", "GetGetNoticeNumbersHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.ASN1Integer[] GetNoticeNumbers ()
		{
			const string __id = "getNoticeNumbers.()[Lorg/spongycastle/asn1/ASN1Integer;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed ASN1Integer array from the Java result and, with
			// TransferLocalRef, releases the local reference.
			return (global::Org.Spongycastle.Asn1.ASN1Integer[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Asn1.ASN1Integer));
		}

		static Delegate? cb_toASN1Primitive;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching, for toASN1Primitive callbacks from Java.
		/// </summary>
		static Delegate GetToASN1PrimitiveHandler ()
		{
			if (cb_toASN1Primitive == null)
				cb_toASN1Primitive = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_ToASN1Primitive);
			return cb_toASN1Primitive;
		}

		static IntPtr n_ToASN1Primitive (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.X509.NoticeReference __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.NoticeReference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the primitive as a local JNI reference handed to the Java caller.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ToASN1Primitive ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NoticeReference']/method[@name='toASN1Primitive' and count(parameter)=0]"
		[Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler")]
		public override unsafe global::Org.Spongycastle.Asn1.ASN1Primitive ToASN1Primitive ()
		{
			const string __id = "toASN1Primitive.()Lorg/spongycastle/asn1/ASN1Primitive;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned local reference into the managed ASN1Primitive wrapper and
			// takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
