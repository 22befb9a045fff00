/*
 * Lets managed code use a Java org/spongycastle/cms/RecipientInformationStore. No public
 * constructor is declared here, so a wrapper is only made around a Java object that already
 * exists. Iterator and Size call the Java iterator and size methods. The matching n_ callbacks let
 * Java reach managed overrides of those methods.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace Org.Spongycastle.Cms
{
	[Register ("org/spongycastle/cms/RecipientInformationStore", DoNotGenerateAcw = true)]
	public class RecipientInformationStore : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/RecipientInformationStore", typeof (RecipientInformationStore));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// The only constructor: it wraps an existing Java handle, and transfer says whether this
		/// wrapper takes ownership of that reference.
		/// </summary>
		protected RecipientInformationStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_iterator;
		[Register ("iterator", "()Ljava/util/Iterator;", "GetIteratorHandler")]
		public virtual unsafe global::Java.Util.IIterator Iterator ()
		{
			// Returns a managed view of a java.util.Iterator; the local reference from the call
			// goes to the wrapper through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator>(_members.InstanceMethods.InvokeVirtualObjectMethod ("iterator.()Ljava/util/Iterator;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetIteratorHandler ()
		{
			if (cb_iterator == null)
				cb_iterator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Iterator);
			return cb_iterator;
		}

		static IntPtr n_Iterator (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.RecipientInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Iterator ());
		}

		static Delegate cb_size;
		[Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			// The Java int comes back directly as a C# int, with no handle to manage.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
		}

		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		/// <summary>
		/// The managed Size may be overridden; its int result is returned to Java as it is.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.RecipientInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}

	}
}
