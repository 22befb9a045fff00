/*
 * Exposes a Java certificate-path validation context to managed code. It is built from a
 * collection of critical extension identifiers, accepts identifiers marked as handled, returns a
 * set of unhandled critical identifiers, and carries an end-entity flag through a property. As an
 * IMemoable it can also produce a copy of itself and be reset from another memoable. Each public
 * member forwards to the Java method through the shared _members table, converting handles and
 * collections at the boundary. Paired n_ callbacks, reached through delegates cached on first
 * request, route Java calls to managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Path {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/path/CertPathValidationContext", DoNotGenerateAcw=true)]
	public class CertPathValidationContext : global::Java.Lang.Object, global::Org.Spongycastle.Util.IMemoable {
		/// <summary>
		/// One shared table of JNI members for this Java class; every call below looks up its Java
		/// method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/path/CertPathValidationContext", typeof (CertPathValidationContext));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java context handle; transfer decides whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected CertPathValidationContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_addHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetAddHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
		{
			if (cb_addHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
				cb_addHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
			return cb_addHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
		}

		/// <summary>
		/// Runs when Java calls addHandledExtension on a managed subclass. It wraps both handles
		/// without taking ownership and forwards the identifier to the managed override.
		/// </summary>
		static void n_AddHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extensionIdentifier)
		{
			CertPathValidationContext __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPathValidationContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier extensionIdentifier = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_extensionIdentifier, JniHandleOwnership.DoNotTransfer);
			__this.AddHandledExtension (extensionIdentifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']/method[@name='addHandledExtension' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register ("addHandledExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "GetAddHandledExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
		public virtual unsafe void AddHandledExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier extensionIdentifier)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null identifier is sent to Java as IntPtr.Zero, a null reference. No managed check
			// rejects it.
			__args [0] = new JniArgumentValue (extensionIdentifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) extensionIdentifier).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addHandledExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
		}

		static Delegate cb_copy;
#pragma warning disable 0169
		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Copy);
			return cb_copy;
		}

		static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
		{
			CertPathValidationContext __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPathValidationContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the override's copy, while the managed wrapper
			// keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.Copy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']/method[@name='copy' and count(parameter)=0]"
		[Register ("copy", "()Lorg/spongycastle/util/Memoable;", "GetCopyHandler")]
		public virtual unsafe global::Org.Spongycastle.Util.IMemoable Copy ()
		{
			const string __id = "copy.()Lorg/spongycastle/util/Memoable;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The Java method is declared to return Memoable, so callers get an IMemoable and must
			// cast it to use it as a context.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IMemoable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isEndEntity;
#pragma warning disable 0169
		static Delegate GetIsEndEntityHandler ()
		{
			if (cb_isEndEntity == null)
				cb_isEndEntity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEndEntity);
			return cb_isEndEntity;
		}

		static bool n_IsEndEntity (IntPtr jnienv, IntPtr native__this)
		{
			CertPathValidationContext __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPathValidationContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property, so a managed override of IsEndEntity decides the value that Java
			// sees.
			return __this.IsEndEntity;
		}
#pragma warning restore 0169

		static Delegate cb_setIsEndEntity_Z;
#pragma warning disable 0169
		static Delegate GetSetIsEndEntity_ZHandler ()
		{
			if (cb_setIsEndEntity_Z == null)
				cb_setIsEndEntity_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsEndEntity_Z);
			return cb_setIsEndEntity_Z;
		}

		static void n_SetIsEndEntity_Z (IntPtr jnienv, IntPtr native__this, bool isEndEntity)
		{
			CertPathValidationContext __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPathValidationContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes Java's setIsEndEntity through the property setter, so a managed override of
			// the setter also handles calls made from Java.
			__this.IsEndEntity = isEndEntity;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']/method[@name='isEndEntity' and count(parameter)=0]"
		public virtual unsafe bool IsEndEntity {
			// The one managed property maps to two Java methods, so its getter and setter are
			// registered separately, each with its own callback handler.
			[Register ("isEndEntity", "()Z", "GetIsEndEntityHandler")]
			get {
				const string __id = "isEndEntity.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setIsEndEntity", "(Z)V", "GetSetIsEndEntity_ZHandler")]
			set {
				const string __id = "setIsEndEntity.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as a JNI boolean argument to the void Java setter.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getUnhandledCriticalExtensionOIDs;
#pragma warning disable 0169
		static Delegate GetGetUnhandledCriticalExtensionOIDsHandler ()
		{
			if (cb_getUnhandledCriticalExtensionOIDs == null)
				cb_getUnhandledCriticalExtensionOIDs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnhandledCriticalExtensionOIDs);
			return cb_getUnhandledCriticalExtensionOIDs;
		}

		static IntPtr n_GetUnhandledCriticalExtensionOIDs (IntPtr jnienv, IntPtr native__this)
		{
			CertPathValidationContext __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPathValidationContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed collection into a local Java Set handle and returns it to the Java
			// caller.
			return global::Android.Runtime.JavaSet.ToLocalJniHandle (__this.UnhandledCriticalExtensionOIDs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']/method[@name='getUnhandledCriticalExtensionOIDs' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.ICollection UnhandledCriticalExtensionOIDs {
			[Register ("getUnhandledCriticalExtensionOIDs", "()Ljava/util/Set;", "GetGetUnhandledCriticalExtensionOIDsHandler")]
			get {
				const string __id = "getUnhandledCriticalExtensionOIDs.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.Set as a managed ICollection. TransferLocalRef
				// hands the local reference to that wrapper rather than leaving it to be freed
				// here.
				return global::Android.Runtime.JavaSet.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_reset_Lorg_spongycastle_util_Memoable_;
#pragma warning disable 0169
		static Delegate GetReset_Lorg_spongycastle_util_Memoable_Handler ()
		{
			if (cb_reset_Lorg_spongycastle_util_Memoable_ == null)
				cb_reset_Lorg_spongycastle_util_Memoable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Reset_Lorg_spongycastle_util_Memoable_);
			return cb_reset_Lorg_spongycastle_util_Memoable_;
		}

		/// <summary>
		/// Runs when Java calls reset on a managed subclass. It wraps the other memoable without
		/// taking its reference, then calls the managed Reset.
		/// </summary>
		static void n_Reset_Lorg_spongycastle_util_Memoable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			CertPathValidationContext __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Path.CertPathValidationContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Util.IMemoable other = global::Java.Lang.Object.GetObject<Org.Spongycastle.Util.IMemoable> (native_other, JniHandleOwnership.DoNotTransfer);
			__this.Reset (other);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.Memoable']]"
		[Register ("reset", "(Lorg/spongycastle/util/Memoable;)V", "GetReset_Lorg_spongycastle_util_Memoable_Handler")]
		public virtual unsafe void Reset (global::Org.Spongycastle.Util.IMemoable other)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// other is cast to Java.Lang.Object to read its handle, so the argument must be backed
			// by a Java object or the cast throws InvalidCastException. A null argument goes to
			// Java as a null reference.
			__args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("reset.(Lorg/spongycastle/util/Memoable;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.path']/class[@name='CertPathValidationContext']/constructor[@name='CertPathValidationContext' and count(parameter)=1 and parameter[1][@type='java.util.Set']]"
		[Register (".ctor", "(Ljava/util/Set;)V", "")]
		public unsafe CertPathValidationContext (global::System.Collections.ICollection criticalExtensionsOIDs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this wrapper was bound to a Java object before this body
			// ran. In that case no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Produces a local Java Set handle for the collection. This method owns that handle
			// and must release it.
			var __criticalExtensionsOIDs = global::Android.Runtime.JavaSet.ToLocalJniHandle (criticalExtensionsOIDs);
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__criticalExtensionsOIDs);
				// The handle is bound between the start and finish steps, so this wrapper owns the
				// new Java object before the Java constructor finishes. Both steps get the same
				// set argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Set;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Set;)V", this, __args);
			} finally {
				// Only the local Set reference is freed, even when construction throws. Unlike the
				// array constructor, nothing is copied back into the caller's collection.
				JNIEnv.DeleteLocalRef (__criticalExtensionsOIDs);
			}
		}

	}
}
