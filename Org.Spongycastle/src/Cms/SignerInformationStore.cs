/*
 * Makes the Java class org/spongycastle/cms/SignerInformationStore usable from managed code
 * through JNI, and lets Java reach overrides in managed subclasses. Each Java method pairs two
 * parts. One is a public virtual member that looks its method up in _members by a "name.signature"
 * key, invokes it virtually and wraps the returned local reference. The other is a static n_
 * callback with a lazily built handler, named in the member's Register attribute, through which
 * Java calls back into that member. Collections cross the boundary through JavaCollection
 * conversions in both directions. Constructors create the Java object first and bind its handle to
 * the new wrapper before the Java constructor finishes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/SignerInformationStore", DoNotGenerateAcw=true)]
	public class SignerInformationStore : global::Java.Lang.Object, global::Org.Spongycastle.Util.IIterable {
		/// <summary>
		/// Shared by every member of the class: it resolves the Java class once and caches method
		/// and constructor IDs by their key strings, so the class path here and each key must match
		/// the Java side exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/SignerInformationStore", typeof (SignerInformationStore));

		/// <summary>
		/// Raw JNI handle of the Java class; the new modifier hides the base class's member of the
		/// same name, so code that names this type gets this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper stands for, both taken from _members.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected SignerInformationStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for n_GetSigners, built on first request by the getter below and then reused
		/// for every later request.
		/// </summary>
		static Delegate cb_getSigners;
#pragma warning disable 0169
		static Delegate GetGetSignersHandler ()
		{
			if (cb_getSigners == null)
				cb_getSigners = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSigners);
			return cb_getSigners;
		}

		/// <summary>
		/// Runs when Java calls getSigners on an object whose managed peer overrides Signers. It
		/// finds the peer without taking over Java's reference and reads the virtual property so
		/// the override runs. It then returns a new local reference to a Java collection built from
		/// the result.
		/// </summary>
		static IntPtr n_GetSigners (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.SignerInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection<Org.Spongycastle.Cms.SignerInformation>.ToLocalJniHandle (__this.Signers);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Spongycastle.Cms.SignerInformation> Signers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/method[@name='getSigners' and count(parameter)=0]"
			[Register ("getSigners", "()Ljava/util/Collection;", "GetGetSignersHandler")]
			get {
				const string __id = "getSigners.()Ljava/util/Collection;";
				
				// No arguments, so null is passed; the call is virtual, so a Java subclass
				// override of getSigners is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; the caller must not delete it again.
				return global::Android.Runtime.JavaCollection<global::Org.Spongycastle.Cms.SignerInformation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_get_Lorg_spongycastle_cms_SignerId_;
#pragma warning disable 0169
		static Delegate GetGet_Lorg_spongycastle_cms_SignerId_Handler ()
		{
			if (cb_get_Lorg_spongycastle_cms_SignerId_ == null)
				cb_get_Lorg_spongycastle_cms_SignerId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_cms_SignerId_);
			return cb_get_Lorg_spongycastle_cms_SignerId_;
		}

		static IntPtr n_Get_Lorg_spongycastle_cms_SignerId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_selector)
		{
			global::Org.Spongycastle.Cms.SignerInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cms.SignerId selector = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerId> (native_selector, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (selector));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/method[@name='get' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cms.SignerId']]"
		[Register ("get", "(Lorg/spongycastle/cms/SignerId;)Lorg/spongycastle/cms/SignerInformation;", "GetGet_Lorg_spongycastle_cms_SignerId_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInformation Get (global::Org.Spongycastle.Cms.SignerId selector)
		{
			// Key under which _members finds and caches the method ID; it must equal the name and
			// signature in the Register attribute above.
			const string __id = "get.(Lorg/spongycastle/cms/SignerId;)Lorg/spongycastle/cms/SignerInformation;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null selector is sent as a null Java reference; what the Java method does with it
			// is decided on the Java side.
			__args [0] = new JniArgumentValue ((selector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) selector).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject returns the existing managed peer if the object has one, a new wrapper
			// otherwise, and null when Java returned null.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getSigners_Lorg_spongycastle_cms_SignerId_;
#pragma warning disable 0169
		static Delegate GetGetSigners_Lorg_spongycastle_cms_SignerId_Handler ()
		{
			if (cb_getSigners_Lorg_spongycastle_cms_SignerId_ == null)
				cb_getSigners_Lorg_spongycastle_cms_SignerId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSigners_Lorg_spongycastle_cms_SignerId_);
			return cb_getSigners_Lorg_spongycastle_cms_SignerId_;
		}

		/// <summary>
		/// Same path as n_Get, but the result is a collection, so it is converted into a new Java
		/// collection reference rather than a single object handle.
		/// </summary>
		static IntPtr n_GetSigners_Lorg_spongycastle_cms_SignerId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_selector)
		{
			global::Org.Spongycastle.Cms.SignerInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cms.SignerId selector = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerId> (native_selector, JniHandleOwnership.DoNotTransfer);
			return JavaCollection<Org.Spongycastle.Cms.SignerInformation>.ToLocalJniHandle (__this.GetSigners (selector));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/method[@name='getSigners' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cms.SignerId']]"
		[Register ("getSigners", "(Lorg/spongycastle/cms/SignerId;)Ljava/util/Collection;", "GetGetSigners_Lorg_spongycastle_cms_SignerId_Handler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Spongycastle.Cms.SignerInformation> GetSigners (global::Org.Spongycastle.Cms.SignerId selector)
		{
			const string __id = "getSigners.(Lorg/spongycastle/cms/SignerId;)Ljava/util/Collection;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((selector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) selector).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Same conversion as Signers: the returned collection wrapper takes over the local
			// reference.
			return global::Android.Runtime.JavaCollection<global::Org.Spongycastle.Cms.SignerInformation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_iterator;
#pragma warning disable 0169
		static Delegate GetIteratorHandler ()
		{
			if (cb_iterator == null)
				cb_iterator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Iterator);
			return cb_iterator;
		}

		static IntPtr n_Iterator (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.SignerInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is an interface, so ToLocalJniHandle hands Java the handle of whatever
			// Java object backs the returned IIterator.
			return JNIEnv.ToLocalJniHandle (__this.Iterator ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/method[@name='iterator' and count(parameter)=0]"
		[Register ("iterator", "()Ljava/util/Iterator;", "GetIteratorHandler")]
		public virtual unsafe global::Java.Util.IIterator Iterator ()
		{
			const string __id = "iterator.()Ljava/util/Iterator;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wrapped as the IIterator interface; null comes back when Java returned null.
			return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		/// <summary>
		/// Returns the override's int unchanged; primitive results need no reference conversion or
		/// release, unlike the object-returning callbacks.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.SignerInformationStore __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			const string __id = "size.()I";
			// InvokeVirtualInt32Method yields the Java int itself, so there is no handle to wrap
			// or free.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/constructor[@name='SignerInformationStore' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe SignerInformationStore (System.Collections.Generic.ICollection<global::Org.Spongycastle.Cms.SignerInformation> signerInfos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object came first and this constructor runs only
			// to build its managed peer; returning here keeps a second Java object from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a new Java collection holding the managed entries and returns a local
			// reference to it, which lives only until the finally block deletes it.
			IntPtr native_signerInfos = JavaCollection<Org.Spongycastle.Cms.SignerInformation>.ToLocalJniHandle (signerInfos);;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_signerInfos);
				// StartCreateInstance gets GetType(), so a managed subclass gets a Java object of
				// its own Java type. SetHandle binds this wrapper to the new object before
				// FinishCreateInstance runs the Java constructor, so any call that constructor
				// makes to an overridden method can find this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
			} finally {
				// Released whether construction succeeded or threw; only the temporary argument
				// reference goes, not the wrapper's own handle.
				JNIEnv.DeleteLocalRef (native_signerInfos);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationStore']/constructor[@name='SignerInformationStore' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cms.SignerInformation']]"
		[Register (".ctor", "(Lorg/spongycastle/cms/SignerInformation;)V", "")]
		public unsafe SignerInformationStore (global::Org.Spongycastle.Cms.SignerInformation signerInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null signerInfo reaches the Java constructor as a null reference; no check is made
			// here.
			__args [0] = new JniArgumentValue ((signerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signerInfo).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cms/SignerInformation;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cms/SignerInformation;)V", this, __args);
		}

	}
}
