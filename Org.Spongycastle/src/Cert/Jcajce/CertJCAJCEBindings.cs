/*
 * Lets managed code create two Java objects: an attribute-certificate issuer built from an X.509
 * certificate or an X.500 principal, and a certificate store built from a collection. Each public
 * constructor creates the Java object through JNI in three steps on the class's shared _members
 * table, and the managed object then holds the resulting handle. The protected handle constructors
 * instead wrap a Java object that already exists.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Org.Spongycastle.Cert.Jcajce
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaAttributeCertificateIssuer']"
    [global::Android.Runtime.Register("org/spongycastle/cert/jcajce/JcaAttributeCertificateIssuer", DoNotGenerateAcw = true)]
    public class JcaAttributeCertificateIssuer : global::Org.Spongycastle.Cert.AttributeCertificateIssuer
    {
        /// <summary>
        /// Per-class JNI lookup table keyed by the Java class name. The constructors and the
        /// JniPeerMembers override both go through it, so the name must match the Java class
        /// exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/jcajce/JcaAttributeCertificateIssuer", typeof(JcaAttributeCertificateIssuer));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold values come from _members, so the class handle and the managed type
        /// always describe the same binding.
        /// </summary>
        protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating one. The transfer argument says
		/// whether this object takes over the reference passed in.
		/// </summary>
		protected JcaAttributeCertificateIssuer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaAttributeCertificateIssuer']/constructor[@name='JcaAttributeCertificateIssuer' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
		public unsafe JcaAttributeCertificateIssuer(global::Java.Security.Cert.X509Certificate issuerCert) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor stops here, so no second Java
			// object is created for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/security/cert/X509Certificate;)V";
			JniObjectReference __o;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null certificate is passed to Java as a null reference; no managed exception is
			// raised here.
			__args [0] = new JniArgumentValue ((issuerCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuerCert).Handle);
			__o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// SetHandle runs between the two create calls so the managed object takes over the new
			// local reference before FinishCreateInstance runs the Java constructor. Passing
			// GetType() lets a managed subclass be created as its own Java type.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaAttributeCertificateIssuer']/constructor[@name='JcaAttributeCertificateIssuer' and count(parameter)=1 and parameter[1][@type='javax.security.auth.x500.X500Principal']]"
        [global::Android.Runtime.Register(".ctor", "(Ljavax/security/auth/x500/X500Principal;)V", "")]
		public unsafe JcaAttributeCertificateIssuer(global::Javax.Security.Auth.X500.X500Principal issuerDN) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljavax/security/auth/x500/X500Principal;)V";
			JniObjectReference __o;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with the certificate constructor, a null principal becomes a Java null.
			__args [0] = new JniArgumentValue ((issuerDN == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuerDN).Handle);
			__o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
    }
    [global::Android.Runtime.Register("org/spongycastle/cert/jcajce/JcaCertStore", DoNotGenerateAcw = true)]
    public class JcaCertStore : global::Org.Spongycastle.Util.CollectionStore
    {
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/jcajce/JcaCertStore", typeof(JcaCertStore));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected JcaCertStore(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCertStore']/constructor[@name='JcaCertStore' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/util/Collection;)V", "")]
        public unsafe JcaCertStore(global::System.Collections.ICollection collection) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Builds a Java collection from the managed one as a local reference. It is needed
            // only for the constructor call below.
            IntPtr native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle(collection);
            try
            {
                const string __id = "(Ljava/util/Collection;)V";
                JniObjectReference __o;
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_collection);
                __o = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Runs whether or not construction throws, so the temporary collection reference
                // is released on every path. Deleting this JNI local reference does not affect any
                // reference the Java object keeps to the collection.
                JNIEnv.DeleteLocalRef(native_collection);
            }
        }
    }
}
