/*
 * Binds the Java DANEEntryFetcherFactory interface, whose build method takes a string and yields a
 * DANEEntryFetcher, for calls in both directions. From managed code, the invoker checks the handle
 * and pins the object's runtime class. Build then copies the string into a temporary Java string,
 * calls build through JNI, and wraps the returned reference as an IDANEEntryFetcher, which the
 * Register attribute on that interface backs with IDANEEntryFetcherInvoker. From Java, the static
 * callback converts the Java string, calls the managed Build and hands back the result's handle.
 * The class reference lives from construction until Dispose, and Build's method ID depends on it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cert.dane']/interface[@name='DANEEntryFetcherFactory']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/dane/DANEEntryFetcherFactory", "", "Org.Spongycastle.Cert.Dane.IDANEEntryFetcherFactoryInvoker")]
	public interface IDANEEntryFetcherFactory : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.dane']/interface[@name='DANEEntryFetcherFactory']/method[@name='build' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("build", "(Ljava/lang/String;)Lorg/spongycastle/cert/dane/DANEEntryFetcher;", "GetBuild_Ljava_lang_String_Handler:Org.Spongycastle.Cert.Dane.IDANEEntryFetcherFactoryInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcher Build (string p0);

	}

	[global::Android.Runtime.Register ("org/spongycastle/cert/dane/DANEEntryFetcherFactory", DoNotGenerateAcw=true)]
	internal class IDANEEntryFetcherFactoryInvoker : global::Java.Lang.Object, IDANEEntryFetcherFactory {
		/// <summary>
		/// Keyed by the Java interface name; its JniPeerType supplies the interface class that
		/// Validate checks handles against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/dane/DANEEntryFetcherFactory", typeof (IDANEEntryFetcherFactoryInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose. Build resolves its method ID against it, so it must stay valid for
		/// as long as Build is called.
		/// </summary>
		IntPtr class_ref;

		public static IDANEEntryFetcherFactory? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDANEEntryFetcherFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement DANEEntryFetcher is rejected here, before
			// the base constructor creates any peer.
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new global::System.ArgumentException ("Unable to convert instance of type '" + global::Java.Lang.Object.GetObject<Java.Lang.Object> (handle, JniHandleOwnership.DoNotTransfer)!.GetType ().FullName + "' to interface type 'org.spongycastle.cert.dane.DANEEntryFetcherFactory'. The type passed in must derive from or implement 'org.spongycastle.cert.dane.DANEEntryFetcherFactory'.");
			return JNIEnv.NewLocalRef (handle);
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The incoming transfer mode is ignored, because Validate already produced a separate
		/// local reference and that one is handed to the base constructor as TransferLocalRef.
		/// </summary>
		public IDANEEntryFetcherFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), JniHandleOwnership.TransferLocalRef)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The Java string is converted to a managed string, and a null Java string becomes a null
		/// managed string.
		/// </summary>
		static IntPtr IDANEEntryFetcherFactoryInvoker_Build_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcherFactory __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcherFactory> (native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the argument reference belongs to the calling Java
			// frame.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Build (p0);
			// The managed result keeps its own reference, and a null fetcher from the
			// implementation gives Java a null handle.
			return global::Java.Lang.Object.GetHandle (__ret, JniHandleOwnership.DoNotTransfer);
		}

		static Delegate? cb_build_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PPL_L gives the native shape of env, this and one object
		/// reference in, and one object reference out, which matches build's (Ljava/lang/String;)
		/// signature and its object return.
		/// </summary>
		static Delegate GetBuild_Ljava_lang_String_Handler ()
		{
			if (cb_build_Ljava_lang_String_ == null)
				cb_build_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) IDANEEntryFetcherFactoryInvoker_Build_Ljava_lang_String_);
			return cb_build_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Build call on this instance, and cached per instance because it
		/// comes from that instance's class_ref.
		/// </summary>
		IntPtr id_build_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.dane']/interface[@name='DANEEntryFetcherFactory']/method[@name='build' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("build", "(Ljava/lang/String;)Lorg/spongycastle/cert/dane/DANEEntryFetcher;", "GetBuild_Ljava_lang_String_Handler:Org.Spongycastle.Cert.Dane.IDANEEntryFetcherFactoryInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		public unsafe global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcher Build (string p0)
		{
			// The lookup happens only here, so a mismatch in the name or signature string shows up
			// on the first Build call and not during construction.
			if (id_build_Ljava_lang_String_ == IntPtr.Zero)
				id_build_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "build", "(Ljava/lang/String;)Lorg/spongycastle/cert/dane/DANEEntryFetcher;");
			// NewString creates a local Java string that exists only for this call, which is why
			// it is deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// There is one JValue slot for the single String parameter, and it is filled with
				// the temporary Java string rather than with the managed string.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_build_Ljava_lang_String_, __args);
				// The result is never null per the declared non-nullable return, and the
				// null-forgiving operator does not check it at run time.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcher> (__rm, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
