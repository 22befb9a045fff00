/*
 * Wraps a Java selector that can report its domain name, clone itself and decide whether a given
 * object matches. Because it implements ISelector, it can be passed to DANEEntryStore.GetMatches.
 * Only a protected constructor that wraps an existing Java reference is declared, so instances
 * come from Java results such as DANEEntrySelectorFactory.CreateSelector. Each member calls the
 * matching Java method through _members and has an n_ callback with a cached delegate, so Java can
 * reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Dane
{
	[Register("org/spongycastle/cert/dane/DANEEntrySelector", DoNotGenerateAcw = true)]
	public class DANEEntrySelector : Java.Lang.Object, Org.Spongycastle.Util.ISelector, Java.Lang.ICloneable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/dane/DANEEntrySelector", typeof(DANEEntrySelector));

		static Delegate cb_getDomainName;
		static Delegate cb_clone;
		static Delegate cb_match_Ljava_lang_Object_;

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

		protected DANEEntrySelector(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static Delegate GetGetDomainNameHandler()
		{
			if (cb_getDomainName == null)
				cb_getDomainName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDomainName));
			return cb_getDomainName;
		}

		static IntPtr n_GetDomainName(IntPtr jnienv, IntPtr native__this)
		{
			// Java passes this object as a borrowed reference, so the existing managed peer is
			// found with DoNotTransfer and the reference stays owned by Java.
			DANEEntrySelector self = Java.Lang.Object.GetObject<DANEEntrySelector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(self.DomainName);
		}

		public virtual unsafe string DomainName
		{
			[Register("getDomainName", "()Ljava/lang/String;", "GetGetDomainNameHandler")]
			get
			{
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDomainName.()Ljava/lang/String;", this, null);
				// GetString reads the Java string and frees its local reference; a null Java
				// result gives null.
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetCloneHandler()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Clone));
			return cb_clone;
		}

		static IntPtr n_Clone(IntPtr jnienv, IntPtr native__this)
		{
			DANEEntrySelector self = Java.Lang.Object.GetObject<DANEEntrySelector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Clone returns a plain Java.Lang.Object, so callers must cast it; the callback hands
			// Java a new local reference to whatever the managed Clone returns.
			return JNIEnv.ToLocalJniHandle(self.Clone());
		}

		[Register("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
		public virtual unsafe Java.Lang.Object Clone()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("clone.()Ljava/lang/Object;", this, null);
			return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetMatch_Ljava_lang_Object_Handler()
		{
			if (cb_match_Ljava_lang_Object_ == null)
				cb_match_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_Match_Ljava_lang_Object_));
			return cb_match_Ljava_lang_Object_;
		}

		static bool n_Match_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			DANEEntrySelector self = Java.Lang.Object.GetObject<DANEEntrySelector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The candidate arrives as a borrowed reference and is wrapped as a plain
			// Java.Lang.Object, so a managed Match override receives the general type.
			Java.Lang.Object obj = Java.Lang.Object.GetObject<Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
			return self.Match(obj);
		}

		[Register("match", "(Ljava/lang/Object;)Z", "GetMatch_Ljava_lang_Object_Handler")]
		public virtual unsafe bool Match(Java.Lang.Object obj)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null candidate is sent to Java as a null reference, and the Java match method
			// decides the result for it.
			args[0] = new JniArgumentValue(obj == null ? IntPtr.Zero : obj.Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod("match.(Ljava/lang/Object;)Z", this, args);
		}
	}
}
