/*
 * Binds the Java DANEEntryFetcher interface so that managed and Java code can each call the
 * other's getEntries. Managed callers go through the invoker. It checks the handle, takes its own
 * local reference, keeps a global reference to the object's runtime class, and calls getEntries
 * through JNI with a method ID it looks up once. When Java calls a managed implementation instead,
 * the runtime gets a native delegate from GetGetEntriesHandler, which the Register attribute
 * names, and the static callback turns the managed list into a Java list.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cert.dane']/interface[@name='DANEEntryFetcher']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/dane/DANEEntryFetcher", "", "Org.Spongycastle.Cert.Dane.IDANEEntryFetcherInvoker")]
	public interface IDANEEntryFetcher : IJavaObject {
		/// <summary>
		/// Entries is an untyped list, because the Java signature returns a raw java.util.List.
		/// </summary>
		System.Collections.IList? Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.dane']/interface[@name='DANEEntryFetcher']/method[@name='getEntries' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler:Org.Spongycastle.Cert.Dane.IDANEEntryFetcherInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")] get;
		}
	}

	[global::Android.Runtime.Register ("org/spongycastle/cert/dane/DANEEntryFetcher", DoNotGenerateAcw=true)]
	internal class IDANEEntryFetcherInvoker : global::Java.Lang.Object, IDANEEntryFetcher {
		/// <summary>
		/// Built once for the type and shared by every instance; its JniPeerType is the interface
		/// class that Validate tests each handle against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/dane/DANEEntryFetcher", typeof (IDANEEntryFetcherInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of the wrapped object rather than the interface class, so
		/// lookups made through the base class resolve against the concrete Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IDANEEntryFetcher? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDANEEntryFetcher> (handle, transfer);
		}

		/// <summary>
		/// If the handle does not implement the interface, this throws an ArgumentException that
		/// names the object's managed type. Otherwise it returns a new local reference, which the
		/// base constructor takes over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new global::System.ArgumentException ("Unable to convert instance of type '" + global::Java.Lang.Object.GetObject<Java.Lang.Object> (handle, JniHandleOwnership.DoNotTransfer)!.GetType ().FullName + "' to interface type 'org.spongycastle.cert.dane.DANEEntryFetcher'. The type passed in must derive from or implement 'org.spongycastle.cert.dane.DANEEntryFetcher'.");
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
		/// The transfer argument is not read, so the caller's own reference is left untouched, and
		/// the instance owns only the copy that Validate made.
		/// </summary>
		public IDANEEntryFetcherInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), JniHandleOwnership.TransferLocalRef)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The managed list is copied or wrapped into a new Java List. Java receives a fresh local
		/// reference.
		/// </summary>
		static IntPtr IDANEEntryFetcherInvoker_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcher __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Dane.IDANEEntryFetcher> (native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Entries;
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__ret);
		}

		static Delegate? cb_getEntries;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PP_L fixes the native shape to the env and this pointers in and
		/// one object reference out, which matches the ()Ljava/util/List; signature.
		/// </summary>
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) IDANEEntryFetcherInvoker_GetEntries);
			return cb_getEntries;
		}
#pragma warning restore 0169

		/// <summary>
		/// This method ID is cached after the first call to getEntries on this instance.
		/// </summary>
		IntPtr id_getEntries;
		public unsafe System.Collections.IList? Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.dane']/interface[@name='DANEEntryFetcher']/method[@name='getEntries' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler:Org.Spongycastle.Cert.Dane.IDANEEntryFetcherInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				// The call passes no arguments beyond the target handle and the cached method ID,
				// and a Java exception thrown by getEntries surfaces here as a managed exception.
				var __rm = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getEntries);
				// TransferLocalRef hands the returned reference to the JavaList wrapper. A null
				// Java list gives null.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
