/*
 * Exposes a Java CMS signed-data stream generator to .NET through JNI bindings. Each public method
 * packs its arguments into a stack-allocated JniArgumentValue array in Java signature order. It
 * turns .NET Streams into local JNI handles for Java output streams, invokes the Java method by
 * its signature string through the shared _members table, and wraps the returned Java stream back
 * into a .NET Stream. Each static n_ method handles the reverse direction, when Java calls into a
 * managed override: it wraps the raw handles, calls the virtual method and hands back a local
 * handle. Each Get...Handler method creates its callback delegate on first request and caches it
 * in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.IO;

namespace Org.Spongycastle.Cms
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSSignedDataStreamGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSSignedDataStreamGenerator", DoNotGenerateAcw=true)]
	public class CMSSignedDataStreamGenerator : global::Org.Spongycastle.Cms.CMSSignedGenerator {
		/// <summary>
		/// Per-class JNI member table keyed on the Java class name; every constructor, property and
		/// method here resolves its Java method through it, so the name must match the Register
		/// attribute on the class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/cms/CMSSignedDataStreamGenerator", typeof (global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator));

		/// <summary>
		/// Hides the base generator's class_ref with this class's own Java class handle, taken from
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table rather than the base's makes inherited binding code look up
		/// methods on this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they describe this binding
		/// class rather than the base generator.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected CMSSignedDataStreamGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call passes IntPtr.Zero, so no Java object exists yet when this body starts.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CMSSignedDataStreamGenerator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A non-zero handle means a Java peer was already attached before this body ran;
			// returning here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// The runtime type is passed, not this class, so an instance of a managed subclass is
			// created for its own type; SetHandle then takes ownership of the local reference
			// before FinishCreateInstance runs the Java constructor "()V".
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for open(OutputStream); stays null until the handler is first
		/// requested.
		/// </summary>
		static Delegate cb_open_Ljava_io_OutputStream_;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Open(Stream); creates the delegate once and returns
		/// the same instance on every later request.
		/// </summary>
		static Delegate GetOpen_Ljava_io_OutputStream_Handler ()
		{
			if (cb_open_Ljava_io_OutputStream_ == null)
				cb_open_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Open_Ljava_io_OutputStream_);
			return cb_open_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Called from Java: the this and stream handles are borrowed (DoNotTransfer), so the
		/// wrappers do not release Java's references, and the result goes back as a new local
		/// reference for Java to receive.
		/// </summary>
		static IntPtr n_Open_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream n__out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream __ret = __this.Open (n__out);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature "(Ljava/io/OutputStream;)Ljava/io/OutputStream;" fixes the Java overload that
		/// __id selects; the third Register value names the handler used for managed overrides.
		/// </summary>
		[Register ("open", "(Ljava/io/OutputStream;)Ljava/io/OutputStream;", "GetOpen_Ljava_io_OutputStream_Handler")]
		public virtual unsafe global::System.IO.Stream? Open (global::System.IO.Stream? @out)
		{
			const string __id = "open.(Ljava/io/OutputStream;)Ljava/io/OutputStream;";
			// Creates a local JNI reference that this method owns; the finally block deletes it
			// even when the Java call throws.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_out);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the returned Stream wrapper own the local reference from
				// the Java result, so it is not deleted here.
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

		/// <summary>
		/// Cached callback delegate for the open(OutputStream, boolean) overload; filled on first
		/// use by the handler below.
		/// </summary>
		static Delegate cb_open_Ljava_io_OutputStream_Z;
		#pragma warning disable 0169
		static Delegate GetOpen_Ljava_io_OutputStream_ZHandler ()
		{
			if (cb_open_Ljava_io_OutputStream_Z == null)
				cb_open_Ljava_io_OutputStream_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_Open_Ljava_io_OutputStream_Z);
			return cb_open_Ljava_io_OutputStream_Z;
		}

		/// <summary>
		/// The bool arrives as a plain value, so only the two object handles need wrapping before
		/// the managed Open runs.
		/// </summary>
		static IntPtr n_Open_Ljava_io_OutputStream_Z (IntPtr jnienv, IntPtr native__this, IntPtr native__out, bool encapsulate)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream n__out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream __ret = __this.Open (n__out, encapsulate);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same steps as Open(Stream), with encapsulate passed as the second argument to match
		/// "(Ljava/io/OutputStream;Z)".
		/// </summary>
		[Register ("open", "(Ljava/io/OutputStream;Z)Ljava/io/OutputStream;", "GetOpen_Ljava_io_OutputStream_ZHandler")]
		public virtual unsafe global::System.IO.Stream? Open (global::System.IO.Stream? @out, bool encapsulate)
		{
			const string __id = "open.(Ljava/io/OutputStream;Z)Ljava/io/OutputStream;";
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				// Two slots, in the order the Java signature lists its parameters: the stream
				// handle, then the boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_out);
				__args [1] = new JniArgumentValue (encapsulate);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

		/// <summary>
		/// Cached callback delegate for the three-argument open with a second output stream.
		/// </summary>
		static Delegate cb_open_Ljava_io_OutputStream_ZLjava_io_OutputStream_;
		#pragma warning disable 0169
		static Delegate GetOpen_Ljava_io_OutputStream_ZLjava_io_OutputStream_Handler ()
		{
			if (cb_open_Ljava_io_OutputStream_ZLjava_io_OutputStream_ == null)
				cb_open_Ljava_io_OutputStream_ZLjava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_Open_Ljava_io_OutputStream_ZLjava_io_OutputStream_);
			return cb_open_Ljava_io_OutputStream_ZLjava_io_OutputStream_;
		}

		static IntPtr n_Open_Ljava_io_OutputStream_ZLjava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out, bool encapsulate, IntPtr native_dataOutputStream)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream n__out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			// Both stream handles are borrowed from Java and wrapped separately before being
			// passed to the managed override.
			global::System.IO.Stream n_dataOutputStream = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_dataOutputStream, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream __ret = __this.Open (n__out, encapsulate, n_dataOutputStream);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("open", "(Ljava/io/OutputStream;ZLjava/io/OutputStream;)Ljava/io/OutputStream;", "GetOpen_Ljava_io_OutputStream_ZLjava_io_OutputStream_Handler")]
		public virtual unsafe global::System.IO.Stream? Open (global::System.IO.Stream? @out, bool encapsulate, global::System.IO.Stream? dataOutputStream)
		{
			const string __id = "open.(Ljava/io/OutputStream;ZLjava/io/OutputStream;)Ljava/io/OutputStream;";
			// Two local references are created here and both are deleted in the finally block, so
			// neither leaks if the call fails.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			IntPtr native_dataOutputStream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (dataOutputStream);
			try {
				// Argument order is stream, boolean, stream, matching
				// "(Ljava/io/OutputStream;ZLjava/io/OutputStream;)".
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_out);
				__args [1] = new JniArgumentValue (encapsulate);
				__args [2] = new JniArgumentValue (native_dataOutputStream);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_out);
				JNIEnv.DeleteLocalRef (native_dataOutputStream);
			}
		}

		/// <summary>
		/// Cached callback delegate for the overload that takes a content type identifier first.
		/// </summary>
		static Delegate cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_Z;
		#pragma warning disable 0169
		static Delegate GetOpen_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZHandler ()
		{
			if (cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_Z == null)
				cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_L) n_Open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_Z);
			return cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_Z;
		}

		static IntPtr n_Open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_eContentType, IntPtr native__out, bool encapsulate)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The identifier handle is also borrowed; GetObject returns a managed wrapper for it,
			// and that wrapper is passed to Open.
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? eContentType = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_eContentType, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream n__out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream __ret = __this.Open (eContentType, n__out, encapsulate);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("open", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/OutputStream;Z)Ljava/io/OutputStream;", "GetOpen_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZHandler")]
		public virtual unsafe global::System.IO.Stream? Open (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? eContentType, global::System.IO.Stream? @out, bool encapsulate)
		{
			const string __id = "open.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/OutputStream;Z)Ljava/io/OutputStream;";
			// Only the stream becomes a new local reference; eContentType below uses its existing
			// handle, so the finally block deletes just native_out.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null eContentType is sent as IntPtr.Zero, which Java receives as null;
				// otherwise the wrapper's own handle is passed without copying.
				__args [0] = new JniArgumentValue (eContentType == null ? IntPtr.Zero : ((global::Java.Lang.Object) eContentType).Handle);
				__args [1] = new JniArgumentValue (native_out);
				__args [2] = new JniArgumentValue (encapsulate);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

		/// <summary>
		/// Cached callback delegate for the four-argument overload with identifier, two streams and
		/// the boolean.
		/// </summary>
		static Delegate cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_;
		#pragma warning disable 0169
		static Delegate GetOpen_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_Handler ()
		{
			if (cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_ == null)
				cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_L) n_Open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_);
			return cb_open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_;
		}

		/// <summary>
		/// Wraps three borrowed handles, identifier and both streams, while encapsulate passes
		/// through as a value.
		/// </summary>
		static IntPtr n_Open_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eContentType, IntPtr native__out, bool encapsulate, IntPtr native_dataOutputStream)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? eContentType = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_eContentType, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream n__out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream n_dataOutputStream = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_dataOutputStream, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream __ret = __this.Open (eContentType, n__out, encapsulate, n_dataOutputStream);
			return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("open", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/OutputStream;ZLjava/io/OutputStream;)Ljava/io/OutputStream;", "GetOpen_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_io_OutputStream_ZLjava_io_OutputStream_Handler")]
		public virtual unsafe global::System.IO.Stream? Open (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? eContentType, global::System.IO.Stream? @out, bool encapsulate, global::System.IO.Stream? dataOutputStream)
		{
			// Combines both patterns: the identifier goes by its existing handle, and the two
			// streams get local references that the finally block deletes.
			const string __id = "open.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/io/OutputStream;ZLjava/io/OutputStream;)Ljava/io/OutputStream;";
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			IntPtr native_dataOutputStream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (dataOutputStream);
			try {
				// Four slots in Java order: identifier, output stream, boolean, data stream.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (eContentType == null ? IntPtr.Zero : ((global::Java.Lang.Object) eContentType).Handle);
				__args [1] = new JniArgumentValue (native_out);
				__args [2] = new JniArgumentValue (encapsulate);
				__args [3] = new JniArgumentValue (native_dataOutputStream);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_out);
				JNIEnv.DeleteLocalRef (native_dataOutputStream);
			}
		}

		/// <summary>
		/// Cached callback delegate for setBufferSize(int).
		/// </summary>
		static Delegate cb_setBufferSize_I;
		#pragma warning disable 0169
		static Delegate GetSetBufferSize_IHandler ()
		{
			if (cb_setBufferSize_I == null)
				cb_setBufferSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBufferSize_I);
			return cb_setBufferSize_I;
		}

		/// <summary>
		/// The int arrives by value, so only the this handle is wrapped before the managed
		/// SetBufferSize runs.
		/// </summary>
		static void n_SetBufferSize_I (IntPtr jnienv, IntPtr native__this, int bufferSize)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataStreamGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBufferSize (bufferSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns nothing: signature "(I)V" takes an int and yields void.
		/// </summary>
		[Register ("setBufferSize", "(I)V", "GetSetBufferSize_IHandler")]
		public virtual unsafe void SetBufferSize (int bufferSize)
		{
			const string __id = "setBufferSize.(I)V";
			// The int goes straight into the argument slot; with no JNI references created, no
			// try/finally cleanup is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bufferSize);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
