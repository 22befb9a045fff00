/*
 * Wraps a Java factory, built from a DigestCalculator, whose one method turns an emailAddress
 * string into a DANEEntrySelector. Construction creates the Java object and binds its handle to
 * this wrapper. CreateSelector then makes a temporary Java string, calls createSelector and wraps
 * the selector that Java returns. An n_ callback with a cached delegate lets Java calls to
 * createSelector reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	[Register("org/spongycastle/cert/dane/DANEEntrySelectorFactory", DoNotGenerateAcw = true)]
	public class DANEEntrySelectorFactory : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/dane/DANEEntrySelectorFactory", typeof(DANEEntrySelectorFactory));

		static Delegate cb_createSelector_Ljava_lang_String_;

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

		protected DANEEntrySelectorFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lorg/spongycastle/operator/DigestCalculator;)V", "")]
		public unsafe DANEEntrySelectorFactory(Org.Spongycastle.Operator.IDigestCalculator digestCalculator) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lorg/spongycastle/operator/DigestCalculator;)V";

			// A handle that is already set means the Java object exists, so the constructor
			// returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null calculator is passed as a null JNI reference; a non-null one must be a
			// Java.Lang.Object for the cast to succeed.
			args[0] = new JniArgumentValue(digestCalculator == null ? IntPtr.Zero : ((Java.Lang.Object)digestCalculator).Handle);
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			// The handle is attached before FinishCreateInstance, so the peer is registered when
			// creation completes.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}

		static Delegate GetCreateSelector_Ljava_lang_String_Handler()
		{
			if (cb_createSelector_Ljava_lang_String_ == null)
				cb_createSelector_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_CreateSelector_Ljava_lang_String_));
			return cb_createSelector_Ljava_lang_String_;
		}

		static IntPtr n_CreateSelector_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_emailAddress)
		{
			DANEEntrySelectorFactory self = Java.Lang.Object.GetObject<DANEEntrySelectorFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is read from a borrowed reference with DoNotTransfer, so Java keeps
			// ownership of it.
			string emailAddress = JNIEnv.GetString(native_emailAddress, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.CreateSelector(emailAddress));
		}

		[Register("createSelector", "(Ljava/lang/String;)Lorg/spongycastle/cert/dane/DANEEntrySelector;", "GetCreateSelector_Ljava_lang_String_Handler")]
		public virtual unsafe DANEEntrySelector CreateSelector(string emailAddress)
		{
			// This temporary Java string lives only for the call and is deleted in finally, even
			// when createSelector throws.
			IntPtr nativeEmailAddress = JNIEnv.NewString(emailAddress);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeEmailAddress);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("createSelector.(Ljava/lang/String;)Lorg/spongycastle/cert/dane/DANEEntrySelector;", this, args);
				// The returned selector is wrapped with ownership of its local reference, ready to
				// pass to DANEEntryStore.GetMatches.
				return Java.Lang.Object.GetObject<DANEEntrySelector>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeEmailAddress);
			}
		}
	}
}
