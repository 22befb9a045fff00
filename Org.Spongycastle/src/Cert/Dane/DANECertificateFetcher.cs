/*
 * Lets managed code create a Java DANE certificate fetcher and call its fetch method through JNI,
 * and lets Java calls to fetch reach a managed override. The static _members table is shared by
 * all instances and supplies the class handle and method lookups. The constructor builds the Java
 * object and binds it to this wrapper. Fetch sends the address out and wraps the Java list that
 * comes back, while n_Fetch does the reverse for calls that start in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.dane']/class[@name='DANECertificateFetcher']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/dane/DANECertificateFetcher", DoNotGenerateAcw=true)]
	public class DANECertificateFetcher : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the Java class name; the properties, the constructor and Fetch all resolve the
		/// Java class and method IDs through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/dane/DANECertificateFetcher", typeof (DANECertificateFetcher));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		protected DANECertificateFetcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_fetch_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Fetch names this method; the runtime calls it when binding a
		/// managed subclass. The delegate is built on first use and reused afterwards.
		/// </summary>
		static Delegate GetFetch_Ljava_lang_String_Handler ()
		{
			if (cb_fetch_Ljava_lang_String_ == null)
				cb_fetch_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Fetch_Ljava_lang_String_);
			return cb_fetch_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer on both lookups leaves the incoming JNI references owned by the caller;
		/// the result list goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_Fetch_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emailAddress)
		{
			global::Org.Spongycastle.Cert.Dane.DANECertificateFetcher __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Dane.DANECertificateFetcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string emailAddress = JNIEnv.GetString (native_emailAddress, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList __ret = __this.Fetch (emailAddress);
			return JavaList.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.dane']/class[@name='DANECertificateFetcher']/constructor[@name='DANECertificateFetcher' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.dane.DANEEntryFetcherFactory'] and parameter[2][@type='org.spongycastle.operator.DigestCalculator']]"
		[Register (".ctor", "(Lorg/spongycastle/cert/dane/DANEEntryFetcherFactory;Lorg/spongycastle/operator/DigestCalculator;)V", "")]
		public unsafe DANECertificateFetcher (global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcherFactory fetcherFactory, global::Org.Spongycastle.Operator.IDigestCalculator digestCalculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/cert/dane/DANEEntryFetcherFactory;Lorg/spongycastle/operator/DigestCalculator;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((fetcherFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetcherFactory).Handle);
			__args [1] = new JniArgumentValue ((digestCalculator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestCalculator).Handle);
			// The handle is stored between starting and finishing creation, so the wrapper is
			// already bound to the Java object when the Java constructor runs; GetType lets a
			// managed subclass get its matching Java type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.dane']/class[@name='DANECertificateFetcher']/method[@name='fetch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fetch", "(Ljava/lang/String;)Ljava/util/List;", "GetFetch_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.IList Fetch (string emailAddress)
		{
			const string __id = "fetch.(Ljava/lang/String;)Ljava/util/List;";
			// The local string reference is deleted in finally whether or not the Java call
			// throws, so repeated calls do not pile up local references.
			IntPtr native_emailAddress = JNIEnv.NewString (emailAddress);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_emailAddress);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// then owns it.
				return Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_emailAddress);
			}
		}

	}
}
