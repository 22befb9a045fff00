/*
 * Wraps a Java provider that, given an algorithm identifier, returns a PKCS#12 MAC calculator
 * builder. Get forwards the identifier to Java through the shared _members lookup and wraps the
 * result as an IPKCS12MacCalculatorBuilder. The static n_Get method and its cached delegate handle
 * the reverse direction, when Java calls get on a C# subclass that overrides it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.BC {
	/// <java-name>
	/// org/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilderProvider
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilderProvider", DoNotGenerateAcw=true)]
	public partial class BcPKCS12MacCalculatorBuilderProvider : global::Java.Lang.Object, global::Org.Spongycastle.Pkcs.BC.IPKCS12MacCalculatorBuilderProvider {
		/// <summary>
		/// One lookup per class, shared by all instances, that resolves the Java class and the
		/// method ID for get.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilderProvider", typeof (BcPKCS12MacCalculatorBuilderProvider));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The declared Java class and managed type, which the runtime compares with an instance's
		/// actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference when such an object reaches C#.
		/// </summary>
		protected BcPKCS12MacCalculatorBuilderProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;

		/// <summary>
		/// Connector named in Get's Register attribute; it creates the delegate once and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Java-to-C# entry: the peer and the argument are resolved without taking the JVM's
		/// references, and the returned builder goes back as a new local reference.
		/// </summary>
		static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmIdentifier)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithmIdentifier, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (algorithmIdentifier));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12MacCalculatorBuilderProvider']/method[@name='get' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier)
		{
			const string __id = "get.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null algorithmIdentifier is sent as a Java null; otherwise its existing handle is
			// passed without copying.
			__args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is typed as the interface, so GetObject wraps whatever Java class
			// implements it; a Java null yields null.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
	}
}
