/*
 * Wraps a Java revocation-details object so managed code can build one from a RevDetails value and
 * read back its issuer, serial number, subject and ASN.1 form. Every member goes through the
 * shared _members table, which finds Java methods by their JNI name and signature string and calls
 * them on the Java object behind Handle. Each getter is paired with a static n_ callback and a
 * delegate created on first use. Through these, Java calls reach the managed property, so Java
 * sees any managed subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Cmp {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetails']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/cmp/RevocationDetails", DoNotGenerateAcw=true)]
	public class RevocationDetails : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to its Java class by JNI name. class_ref, ThresholdClass and every
		/// instance call take the class handle and method lookups from this one shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/cmp/RevocationDetails", typeof (RevocationDetails));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RevocationDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetails']/constructor[@name='RevocationDetails' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.cmp.RevDetails']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/cmp/RevDetails;)V", "")]
		public unsafe RevocationDetails (global::Org.Spongycastle.Asn1.Cmp.RevDetails revDetails) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, for example when Java
			// created the instance through a managed subclass. Creating a second Java object would
			// leave that one unused.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/cmp/RevDetails;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null revDetails is passed to Java as a null reference rather than rejected
				// here; the Java constructor decides what happens to it.
				__args [0] = new JniArgumentValue ((revDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revDetails).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle must be set before FinishCreateInstance runs, because that call works
				// on this wrapper's Java object. TransferLocalRef hands the new local reference to
				// the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed getIssuer callback. It is built on the first
		/// handler request and reused after that.
		/// </summary>
		static Delegate cb_getIssuer;
#pragma warning disable 0169
		static Delegate GetGetIssuerHandler ()
		{
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuer);
			return cb_getIssuer;
		}

		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the reference to this object belongs to the Java caller,
			// which still owns it after the callback returns.
			global::Org.Spongycastle.Cert.Cmp.RevocationDetails __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property virtually, so an override in a managed subclass answers the Java
			// call. The result goes back as a new local reference, which is zero when the value is
			// null.
			return JNIEnv.ToLocalJniHandle (__this.Issuer);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetails']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetIssuerHandler")]
			get {
				const string __id = "getIssuer.()Lorg/spongycastle/asn1/x500/X500Name;";
				try {
					// The id string selects the Java method by name and signature. If it does not
					// match the Java class, the failure shows up at lookup time, not at compile
					// time.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes the returned local reference, wraps it and releases it. A
					// null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetails __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SerialNumber);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Math.BigInteger SerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetails']/method[@name='getSerialNumber' and count(parameter)=0]"
			[Register ("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/math/BigInteger;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSubject;
#pragma warning disable 0169
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubject);
			return cb_getSubject;
		}

		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetails __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Subject);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Subject {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetails']/method[@name='getSubject' and count(parameter)=0]"
			[Register ("getSubject", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Lorg/spongycastle/asn1/x500/X500Name;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_toASN1Structure;
#pragma warning disable 0169
		static Delegate GetToASN1StructureHandler ()
		{
			if (cb_toASN1Structure == null)
				cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Structure);
			return cb_toASN1Structure;
		}

		static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Cmp.RevocationDetails __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.RevocationDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses the same callback pattern as n_GetIssuer, returning to Java the RevDetails
			// produced by the managed ToASN1Structure.
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.cmp']/class[@name='RevocationDetails']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/cmp/RevDetails;", "GetToASN1StructureHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cmp.RevDetails ToASN1Structure ()
		{
			const string __id = "toASN1Structure.()Lorg/spongycastle/asn1/cmp/RevDetails;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cmp.RevDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
