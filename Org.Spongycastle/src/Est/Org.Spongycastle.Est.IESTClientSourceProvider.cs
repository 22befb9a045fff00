/*
 * Declares a Java factory that builds a Source object from a string and an int, through the
 * invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='ESTClientSourceProvider']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTClientSourceProvider", "", "Org.Spongycastle.Est.IESTClientSourceProviderInvoker")]
	public partial interface IESTClientSourceProvider : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (String, I)Source: the .NET string becomes a Java String, and the result
		/// surfaces as ISource.
		/// </summary>
		[global::Android.Runtime.Register ("makeSource", "(Ljava/lang/String;I)Lorg/spongycastle/est/Source;", "GetMakeSource_Ljava_lang_String_IHandler:Org.Spongycastle.Est.IESTClientSourceProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Est.ISource MakeSource (string p0, int p1);

	}
}
#pragma warning restore 1591
