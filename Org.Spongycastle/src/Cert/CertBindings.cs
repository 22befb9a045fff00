// Spongy Castle binding classes that the binding as shipped lacks and that the built classes (or
// the Android front-end) name. Written in the binding's own shape: each wraps a Java peer of the
// class in the Register attribute.
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert
{
	/// <summary>
	/// Implements the util IEncodable interface rather than IASN1Encodable. It fits where an
	/// IEncodable is expected, though it is not an asn1 object from the managed side's view.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509CertificateHolder", DoNotGenerateAcw=true)]
	public class X509CertificateHolder : global::Java.Lang.Object, global::Org.Spongycastle.Util.IEncodable {
		/// <summary>
		/// Keyed by the cert package path. The JNI name and the Register name must stay identical
		/// for lookups to reach the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509CertificateHolder", typeof (X509CertificateHolder));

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
		/// The only constructor, and a protected one, so an X509CertificateHolder reaches managed
		/// code only as a wrapper the runtime builds around a Java reference.
		/// </summary>
		protected X509CertificateHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Same shape as X509CertificateHolder, including the IEncodable interface, but bound to the
	/// CRL holder's Java class.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509CRLHolder", DoNotGenerateAcw=true)]
	public class X509CRLHolder : global::Java.Lang.Object, global::Org.Spongycastle.Util.IEncodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509CRLHolder", typeof (X509CRLHolder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected X509CRLHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Implements ISelector rather than IEncodable. It can be passed where a Spongy Castle Selector
	/// is expected, and no selector methods are bound here.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/AttributeCertificateHolder", DoNotGenerateAcw=true)]
	public class AttributeCertificateHolder : global::Java.Lang.Object, global::Org.Spongycastle.Util.ISelector {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/AttributeCertificateHolder", typeof (AttributeCertificateHolder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AttributeCertificateHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Also an ISelector, like AttributeCertificateHolder, with its own peer table and the same
	/// protected activation constructor.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/AttributeCertificateIssuer", DoNotGenerateAcw=true)]
	public class AttributeCertificateIssuer : global::Java.Lang.Object, global::Org.Spongycastle.Util.ISelector {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/AttributeCertificateIssuer", typeof (AttributeCertificateIssuer));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AttributeCertificateIssuer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
