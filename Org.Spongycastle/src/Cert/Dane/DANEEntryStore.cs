/*
 * Wraps a Java store that answers selector queries and can be turned into a certificate store.
 * GetMatches passes the selector's Java handle to getMatches and returns the resulting Java
 * collection as a managed ICollection. ToCertificateStore returns the Java result through the
 * IStore interface. Only a protected constructor that wraps an existing Java reference is
 * declared, and both methods have n_ callbacks with cached delegates so Java can reach managed
 * overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	[Register("org/spongycastle/cert/dane/DANEEntryStore", DoNotGenerateAcw = true)]
	public class DANEEntryStore : Java.Lang.Object, Org.Spongycastle.Util.IStore
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/dane/DANEEntryStore", typeof(DANEEntryStore));

		static Delegate cb_getMatches_Lorg_spongycastle_util_Selector_;
		static Delegate cb_toCertificateStore;

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected DANEEntryStore(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static Delegate GetGetMatches_Lorg_spongycastle_util_Selector_Handler()
		{
			if (cb_getMatches_Lorg_spongycastle_util_Selector_ == null)
				cb_getMatches_Lorg_spongycastle_util_Selector_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetMatches_Lorg_spongycastle_util_Selector_));
			return cb_getMatches_Lorg_spongycastle_util_Selector_;
		}

		static IntPtr n_GetMatches_Lorg_spongycastle_util_Selector_(IntPtr jnienv, IntPtr native__this, IntPtr native_selector)
		{
			DANEEntryStore self = Java.Lang.Object.GetObject<DANEEntryStore>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The selector arrives as a borrowed reference and is wrapped as ISelector, so a
			// managed GetMatches override can call Match on it.
			Org.Spongycastle.Util.ISelector selector = Java.Lang.Object.GetObject<Org.Spongycastle.Util.ISelector>(native_selector, JniHandleOwnership.DoNotTransfer);
			// JavaCollection.ToLocalJniHandle turns the managed result back into a Java collection
			// reference for the caller.
			return JavaCollection.ToLocalJniHandle(self.GetMatches(selector));
		}

		[Register("getMatches", "(Lorg/spongycastle/util/Selector;)Ljava/util/Collection;", "GetGetMatches_Lorg_spongycastle_util_Selector_Handler")]
		public virtual unsafe System.Collections.ICollection GetMatches(Org.Spongycastle.Util.ISelector selector)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// The selector is cast to Java.Lang.Object to read its handle, so a selector that is
			// not a Java.Lang.Object throws InvalidCastException; a null selector is sent as a
			// null reference.
			args[0] = new JniArgumentValue(selector == null ? IntPtr.Zero : ((Java.Lang.Object)selector).Handle);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getMatches.(Lorg/spongycastle/util/Selector;)Ljava/util/Collection;", this, args);
			// The Java collection is wrapped as a JavaCollection that takes ownership of the local
			// reference.
			return JavaCollection.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetToCertificateStoreHandler()
		{
			if (cb_toCertificateStore == null)
				cb_toCertificateStore = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToCertificateStore));
			return cb_toCertificateStore;
		}

		static IntPtr n_ToCertificateStore(IntPtr jnienv, IntPtr native__this)
		{
			DANEEntryStore self = Java.Lang.Object.GetObject<DANEEntryStore>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.ToCertificateStore());
		}

		[Register("toCertificateStore", "()Lorg/spongycastle/util/Store;", "GetToCertificateStoreHandler")]
		public virtual unsafe Org.Spongycastle.Util.IStore ToCertificateStore()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("toCertificateStore.()Lorg/spongycastle/util/Store;", this, null);
			// The Java Store is wrapped through the IStore interface type, so callers see only
			// that interface.
			return Java.Lang.Object.GetObject<Org.Spongycastle.Util.IStore>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
