/*
 * Declares a Java listener that is called with a source and a request and returns a request; the
 * JavaTypeParameters attribute records the Java type parameters T and I, which the .NET interface
 * itself does not carry.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='ESTSourceConnectionListener']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTSourceConnectionListener", "", "Org.Spongycastle.Est.IESTSourceConnectionListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T", "I"})]
	public partial interface IESTSourceConnectionListener : global::Android.Runtime.IJavaObject {


		// Signature (Source, ESTRequest)ESTRequest: source comes first, the reverse of the order
		// in the hijack call.
		[global::Android.Runtime.Register ("onConnection", "(Lorg/spongycastle/est/Source;Lorg/spongycastle/est/ESTRequest;)Lorg/spongycastle/est/ESTRequest;", "GetOnConnection_Lorg_spongycastle_est_Source_Lorg_spongycastle_est_ESTRequest_Handler:Org.Spongycastle.Est.IESTSourceConnectionListenerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Est.ESTRequest OnConnection (global::Org.Spongycastle.Est.ISource p0, global::Org.Spongycastle.Est.ESTRequest p1);

	}
}
#pragma warning restore 1591
