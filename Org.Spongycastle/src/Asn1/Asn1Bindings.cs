// Spongy Castle binding classes that the binding as shipped lacks and that the built classes (or
// the Android front-end) name. Written in the binding's own shape: each wraps a Java peer of the
// class in the Register attribute.
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1
{
	[Register ("org/spongycastle/asn1/ASN1Encodable", "", "Org.Spongycastle.Asn1.IASN1EncodableInvoker")]
	public interface IASN1Encodable : IJavaObject, IJavaPeerable, IDisposable {
	}

	/// <summary>
	/// DoNotGenerateAcw tells the Android build not to emit a Java callable wrapper for this type.
	/// The Java class named in the attribute is used as it is, and this managed class only refers
	/// to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/ASN1ObjectIdentifier", DoNotGenerateAcw=true)]
	public class ASN1ObjectIdentifier : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		/// <summary>
		/// One static member table per class, keyed by the JNI class name and tied to this managed
		/// type. Java class lookups and method lookups made through it are shared by every
		/// instance, and each override below reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/ASN1ObjectIdentifier", typeof (ASN1ObjectIdentifier));

		/// <summary>
		/// Returning the static table makes every instance of this exact class resolve Java members
		/// against the same Java class, the one named in the Register attribute.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's Java
		/// class handle and managed type. It compares them with the runtime type to tell this class
		/// apart from a managed subclass when deciding how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor: the runtime calls it when a Java reference of this class comes
		/// back from Java, for example through GetObject in CMSProcessableByteArray.ContentType.
		/// The transfer argument says whether the new wrapper takes over that reference. Because it
		/// is the class's only constructor and is protected, managed code cannot create an
		/// ASN1ObjectIdentifier with new.
		/// </summary>
		protected ASN1ObjectIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Org.Spongycastle.Asn1.Cms
{
	/// <summary>
	/// Same wrapper shape as ASN1ObjectIdentifier. No Java methods are bound, so managed code can
	/// receive an instance from Java and pass it back, but cannot inspect it.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/cms/AttributeTable", DoNotGenerateAcw=true)]
	public class AttributeTable : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		/// <summary>
		/// The JNI name here has to match the one in the Register attribute character for
		/// character. If they differed, member lookups would run against a different Java class
		/// than the one the runtime maps to this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/cms/AttributeTable", typeof (AttributeTable));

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
		/// Only reached through the runtime when Java hands back an AttributeTable; there is no
		/// public constructor to build one from managed code.
		/// </summary>
		protected AttributeTable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Sits in the cms namespace but implements the asn1 interface, so it can be passed wherever an
	/// IASN1Encodable is expected.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/cms/SignerIdentifier", DoNotGenerateAcw=true)]
	public class SignerIdentifier : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/cms/SignerIdentifier", typeof (SignerIdentifier));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SignerIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// SignerInfo and the SignerInformation class in Org.Spongycastle.Cms are distinct Java classes
	/// from different packages with separate peer tables, so one cannot be cast to the other.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/cms/SignerInfo", DoNotGenerateAcw=true)]
	public class SignerInfo : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/cms/SignerInfo", typeof (SignerInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SignerInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Org.Spongycastle.Asn1.X500
{
	/// <summary>
	/// Its JNI name uses the lower-case x500 package path, while the C# namespace is X500. Only the
	/// string passed to Register and XAPeerMembers decides which Java class is used.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x500/X500Name", DoNotGenerateAcw=true)]
	public class X500Name : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x500/X500Name", typeof (X500Name));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected X500Name (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Org.Spongycastle.Asn1.X509
{
	/// <summary>
	/// Same peer pattern as the other asn1 wrappers: a static member table, threshold overrides,
	/// and a protected activation constructor.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/AlgorithmIdentifier", DoNotGenerateAcw=true)]
	public class AlgorithmIdentifier : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/AlgorithmIdentifier", typeof (AlgorithmIdentifier));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AlgorithmIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The name Attribute collides with System.Attribute. A file that imports both System and
	/// Org.Spongycastle.Asn1.X509 gets an ambiguous-reference error for the bare name and has to
	/// qualify it.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/Attribute", DoNotGenerateAcw=true)]
	public class Attribute : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/Attribute", typeof (Attribute));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Attribute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// AttributeCertificate is an asn1 type. The cert-level AttributeCertificateHolder and
	/// AttributeCertificateIssuer in Org.Spongycastle.Cert are separate classes that implement
	/// ISelector instead.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/AttributeCertificate", DoNotGenerateAcw=true)]
	public class AttributeCertificate : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/AttributeCertificate", typeof (AttributeCertificate));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AttributeCertificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Extension and Extensions below map to two different Java classes, one per JNI name. Each has
	/// its own static member table, so their lookups never mix.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/Extension", DoNotGenerateAcw=true)]
	public class Extension : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/Extension", typeof (Extension));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Extension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/Extensions", DoNotGenerateAcw=true)]
	public class Extensions : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.IASN1Encodable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/Extensions", typeof (Extensions));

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
		/// As with every class in this file, the shown class is complete: it binds no Java methods,
		/// and the runtime creates instances only through this constructor.
		/// </summary>
		protected Extensions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
