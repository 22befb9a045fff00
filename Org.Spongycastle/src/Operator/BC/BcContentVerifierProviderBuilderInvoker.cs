/*
 * Lets managed code call the abstract Java method extractKeyParameters on a Java object whose
 * managed type is the abstract BcContentVerifierProviderBuilder. The runtime wraps such an object
 * in this class through the handle constructor, and the shared _members table resolves the Java
 * class and method from the JNI signatures below.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcContentVerifierProviderBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcContentVerifierProviderBuilder", DoNotGenerateAcw=true)]
	internal class BcContentVerifierProviderBuilderInvoker : BcContentVerifierProviderBuilder {
		

		/// <summary>
		/// Adopts an existing Java reference; transfer says whether this wrapper now owns that
		/// reference and must release it.
		/// </summary>
		public BcContentVerifierProviderBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// One member table for the Java class, built once for the type and read by both the method
		/// call and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcContentVerifierProviderBuilder", typeof (BcContentVerifierProviderBuilderInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcContentVerifierProviderBuilder']/method[@name='extractKeyParameters' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[Register ("extractKeyParameters", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
		protected override unsafe global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter ExtractKeyParameters (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo p0)
		{
			const string __id = "extractKeyParameters.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Abstract dispatch always runs the Java object's own implementation. A null p0 is
			// sent to Java as a null reference. TransferLocalRef gives the returned local
			// reference to the wrapper, which takes ownership of it.
			return Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef) as global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter;
		}


	}
}
