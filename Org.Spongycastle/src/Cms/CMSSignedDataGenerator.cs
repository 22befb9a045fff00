/*
 * Exposes a Java CMS signed-data generator class to managed code through JNI on Android. Each
 * public method packs its arguments into JNI argument values, calls the matching Java method
 * through the shared _members table, and wraps the returned Java reference as a managed object.
 * Each static n_ method does the reverse: it turns raw JNI handles into managed objects, calls the
 * managed virtual method, and hands the result back as a local JNI handle. The Get...Handler
 * methods supply the delegates for these callbacks, and each is named in its method's Register
 * attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is generated for this type, because
	/// the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSSignedDataGenerator", DoNotGenerateAcw=true)]
	public class CMSSignedDataGenerator : CMSSignedGenerator
	{
		/// <summary>
		/// Hides the base class_ref so that this type reports its own Java class handle rather than
		/// the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the base class tell whether a call comes from this
		/// exact type or from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference or leaves it to the caller.
		/// </summary>
		protected CMSSignedDataGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this managed type to the Java class name once, and every member lookup and
		/// invocation in this class goes through it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSSignedDataGenerator", typeof (CMSSignedDataGenerator));
		
		[Register (".ctor", "()V", "")]
		public unsafe CMSSignedDataGenerator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the object is being built from an existing Java
			// instance; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
				
			// Passing GetType() lets a managed subclass get a Java peer of its own runtime type
			// instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes ownership of the new local reference before FinishCreateInstance runs, since
			// that step needs this wrapper's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		
		/// <summary>
		/// Caches the callback delegate so that it is created at most once, on the first request.
		/// </summary>
		static Delegate cb_generate_Lorg_spongycastle_cms_CMSTypedData_;
		#pragma warning disable 0169
		static Delegate GetGenerate_Lorg_spongycastle_cms_CMSTypedData_Handler ()
		{
			if (cb_generate_Lorg_spongycastle_cms_CMSTypedData_ == null)
				cb_generate_Lorg_spongycastle_cms_CMSTypedData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Generate_Lorg_spongycastle_cms_CMSTypedData_);
			return cb_generate_Lorg_spongycastle_cms_CMSTypedData_;
		}

		/// <summary>
		/// Called from Java; DoNotTransfer leaves the caller's references with the caller, so this
		/// wrapper does not release them.
		/// </summary>
		static IntPtr n_Generate_Lorg_spongycastle_cms_CMSTypedData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cms.ICMSTypedData content = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.ICMSTypedData> (native_content, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the result; a null result
			// becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.Generate (content));
		}
#pragma warning restore 0169

		[Register ("generate", "(Lorg/spongycastle/cms/CMSTypedData;)Lorg/spongycastle/cms/CMSSignedData;", "GetGenerate_Lorg_spongycastle_cms_CMSTypedData_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.CMSSignedData Generate (global::Org.Spongycastle.Cms.ICMSTypedData content)
		{
			const string __id = "generate.(Lorg/spongycastle/cms/CMSTypedData;)Lorg/spongycastle/cms/CMSSignedData;";
			// One slot for the single content argument, on the stack, so nothing is allocated on
			// the heap for the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null content becomes a null Java reference, and the Java side decides how to
			// handle it. A non-null content that is not a Java.Lang.Object throws
			// InvalidCastException here.
			__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
			// A virtual call, so the Java method resolves against the object's runtime class.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef lets the returned wrapper own the local reference produced by the
			// call.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_generate_Lorg_spongycastle_cms_CMSTypedData_Z;
		#pragma warning disable 0169
		static Delegate GetGenerate_Lorg_spongycastle_cms_CMSTypedData_ZHandler ()
		{
			if (cb_generate_Lorg_spongycastle_cms_CMSTypedData_Z == null)
				cb_generate_Lorg_spongycastle_cms_CMSTypedData_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_Generate_Lorg_spongycastle_cms_CMSTypedData_Z);
			return cb_generate_Lorg_spongycastle_cms_CMSTypedData_Z;
		}

		static IntPtr n_Generate_Lorg_spongycastle_cms_CMSTypedData_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_content, bool encapsulate)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cms.ICMSTypedData content = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.ICMSTypedData> (native_content, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Generate (content, encapsulate));
		}
#pragma warning restore 0169

		[Register ("generate", "(Lorg/spongycastle/cms/CMSTypedData;Z)Lorg/spongycastle/cms/CMSSignedData;", "GetGenerate_Lorg_spongycastle_cms_CMSTypedData_ZHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.CMSSignedData Generate (global::Org.Spongycastle.Cms.ICMSTypedData content, bool encapsulate)
		{
			const string __id = "generate.(Lorg/spongycastle/cms/CMSTypedData;Z)Lorg/spongycastle/cms/CMSSignedData;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
			// The flag is passed as a JNI boolean beside the content; the Java method decides what
			// it does with it.
			__args [1] = new JniArgumentValue (encapsulate);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_generateCounterSigners_Lorg_spongycastle_cms_SignerInformation_;
		#pragma warning disable 0169
		static Delegate GetGenerateCounterSigners_Lorg_spongycastle_cms_SignerInformation_Handler ()
		{
			if (cb_generateCounterSigners_Lorg_spongycastle_cms_SignerInformation_ == null)
				cb_generateCounterSigners_Lorg_spongycastle_cms_SignerInformation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateCounterSigners_Lorg_spongycastle_cms_SignerInformation_);
			return cb_generateCounterSigners_Lorg_spongycastle_cms_SignerInformation_;
		}

		/// <summary>
		/// Same callback pattern as for Generate, here taking one SignerInformation handle and
		/// returning a SignerInformationStore handle.
		/// </summary>
		static IntPtr n_GenerateCounterSigners_Lorg_spongycastle_cms_SignerInformation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
		{
			global::Org.Spongycastle.Cms.CMSSignedDataGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSSignedDataGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cms.SignerInformation signer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformation> (native_signer, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateCounterSigners (signer));
		}
#pragma warning restore 0169

		[Register ("generateCounterSigners", "(Lorg/spongycastle/cms/SignerInformation;)Lorg/spongycastle/cms/SignerInformationStore;", "GetGenerateCounterSigners_Lorg_spongycastle_cms_SignerInformation_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInformationStore GenerateCounterSigners (global::Org.Spongycastle.Cms.SignerInformation signer)
		{
			const string __id = "generateCounterSigners.(Lorg/spongycastle/cms/SignerInformation;)Lorg/spongycastle/cms/SignerInformationStore;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The (object) cast makes this a reference null check, so no == operator defined on
			// SignerInformation is used.
			__args [0] = new JniArgumentValue ((object) signer == null ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
