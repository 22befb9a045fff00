/*
 * C# wrappers that let .NET code use the Java classes of the org.spongycastle.asn1.icao package
 * through JNI. LDSVersionInfo creates its Java object from two strings, reads both strings back
 * and converts the object to an ASN1Primitive by calling the matching Java methods through one
 * shared JniPeerMembers. Its static n_ methods carry calls the other way, from Java into the
 * managed getters, so a managed subclass that overrides them is used. CAOObjectIdentifiersConsts
 * is an obsolete alias of CAOObjectIdentifiers.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.Icao {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='CAOObjectIdentifiersConsts']"
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/asn1/icao/ICAOObjectIdentifiers", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'CAOObjectIdentifiers' type. This type will be removed in a future release.", true)]
	public abstract class CAOObjectIdentifiersConsts : global::Org.Spongycastle.Asn1.Icao.CAOObjectIdentifiers {
		/// <summary>
		/// With the class abstract and this constructor private, no code outside the class can
		/// create or subclass it, and the Obsolete attribute with true makes any use a compile
		/// error.
		/// </summary>
		private CAOObjectIdentifiersConsts ()
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='LDSVersionInfo']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/icao/LDSVersionInfo", DoNotGenerateAcw=true)]
	public class LDSVersionInfo : global::Org.Spongycastle.Asn1.ASN1Object {
		/// <summary>
		/// Every Java call in this class looks up its method through this object, by the Java class
		/// name and a name-plus-signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/icao/LDSVersionInfo", typeof (LDSVersionInfo));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected LDSVersionInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='LDSVersionInfo']/constructor[@name='LDSVersionInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe LDSVersionInfo (string ldsVersion, string unicodeVersion)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so a second Java instance is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are JNI local references, and the finally block frees them even when
			// construction throws.
			IntPtr native_ldsVersion = JNIEnv.NewString (ldsVersion);
			IntPtr native_unicodeVersion = JNIEnv.NewString (unicodeVersion);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ldsVersion);
				__args [1] = new JniArgumentValue (native_unicodeVersion);
				// The Java object is made in two steps, and SetHandle binds it between them, so
				// this wrapper owns the reference before FinishCreateInstance runs the Java
				// constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_ldsVersion);
				JNIEnv.DeleteLocalRef (native_unicodeVersion);
			}
		}

		/// <summary>
		/// Delegate built on first request and then reused; the Register attribute on LdsVersion
		/// names GetGetLdsVersionHandler so Java calls to getLdsVersion reach n_GetLdsVersion.
		/// </summary>
		static Delegate cb_getLdsVersion;
#pragma warning disable 0169
		static Delegate GetGetLdsVersionHandler ()
		{
			if (cb_getLdsVersion == null)
				cb_getLdsVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLdsVersion);
			return cb_getLdsVersion;
		}

		static IntPtr n_GetLdsVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the wrapper for the Java receiver without taking ownership, then reads the
			// virtual property so a subclass override supplies the value, returned as a new Java
			// string.
			global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LdsVersion);
		}
#pragma warning restore 0169

		public virtual unsafe string LdsVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='LDSVersionInfo']/method[@name='getLdsVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLdsVersion", "()Ljava/lang/String;", "GetGetLdsVersionHandler")]
			get {
				const string __id = "getLdsVersion.()Ljava/lang/String;";
				try {
					// Virtual dispatch on the Java side; GetString takes over the returned local
					// reference, so it needs no separate release.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getUnicodeVersion;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, reused delegate pattern as GetGetLdsVersionHandler, here linking
		/// getUnicodeVersion to n_GetUnicodeVersion.
		/// </summary>
		static Delegate GetGetUnicodeVersionHandler ()
		{
			if (cb_getUnicodeVersion == null)
				cb_getUnicodeVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnicodeVersion);
			return cb_getUnicodeVersion;
		}

		static IntPtr n_GetUnicodeVersion (IntPtr jnienv, IntPtr native__this)
		{
			// As in n_GetLdsVersion, the managed UnicodeVersion value, with any override, goes
			// back to Java as a new string.
			global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UnicodeVersion);
		}
#pragma warning restore 0169

		public virtual unsafe string UnicodeVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='LDSVersionInfo']/method[@name='getUnicodeVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUnicodeVersion", "()Ljava/lang/String;", "GetGetUnicodeVersionHandler")]
			get {
				const string __id = "getUnicodeVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='LDSVersionInfo']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("getInstance", "(Ljava/lang/Object;)Lorg/spongycastle/asn1/icao/LDSVersionInfo;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo GetInstance (global::Java.Lang.Object obj)
		{
			const string __id = "getInstance.(Ljava/lang/Object;)Lorg/spongycastle/asn1/icao/LDSVersionInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is passed to Java as a null reference rather than throwing here.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to GetObject, which wraps it as an
				// LDSVersionInfo.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_toASN1Primitive;
#pragma warning disable 0169
		/// <summary>
		/// Lazily built, reused delegate that the Register attribute on ToASN1Primitive uses to
		/// route Java calls to n_ToASN1Primitive.
		/// </summary>
		static Delegate GetToASN1PrimitiveHandler ()
		{
			if (cb_toASN1Primitive == null)
				cb_toASN1Primitive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Primitive);
			return cb_toASN1Primitive;
		}

		static IntPtr n_ToASN1Primitive (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Icao.LDSVersionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so overrides apply, then turns the result into a
			// local JNI handle that Java can use.
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Primitive ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.icao']/class[@name='LDSVersionInfo']/method[@name='toASN1Primitive' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler")]
		public override unsafe global::Org.Spongycastle.Asn1.ASN1Primitive ToASN1Primitive ()
		{
			const string __id = "toASN1Primitive.()Lorg/spongycastle/asn1/ASN1Primitive;";
			try {
				// Java builds the primitive; the returned local reference is given to GetObject,
				// which wraps it as an ASN1Primitive.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

}
