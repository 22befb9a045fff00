/*
 * Declares one Java getter for a read limit, reached through the invoker named in the Register
 * attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='LimitedSource']"
	[global::Android.Runtime.Register ("org/spongycastle/est/LimitedSource", "", "Org.Spongycastle.Est.ILimitedSourceInvoker")]
	public partial interface ILimitedSource : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Java returns a boxed java.lang.Long, exposed as Java.Lang.Long rather than a C# long, so
		/// the value can be null.
		/// </summary>
		global::Java.Lang.Long AbsoluteReadLimit {
			[global::Android.Runtime.Register ("getAbsoluteReadLimit", "()Ljava/lang/Long;", "GetGetAbsoluteReadLimitHandler:Org.Spongycastle.Est.ILimitedSourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

	}
}
#pragma warning restore 1591
