/*
 * Maps a Java content object into .NET; calls go through the invoker type named in the Register
 * attribute, which finds each Java method by name and JNI signature.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSProcessable", "", "Org.Spongycastle.Cms.ICMSProcessableInvoker")]
	public partial interface ICMSProcessable : global::Android.Runtime.IJavaObject {

		global::Java.Lang.Object Content {
			[global::Android.Runtime.Register ("getContent", "()Ljava/lang/Object;", "GetGetContentHandler:Org.Spongycastle.Cms.ICMSProcessableInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// JNI signature (Ljava/io/OutputStream;)V: the .NET Stream is passed to Java as an
		/// OutputStream, and nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler:Org.Spongycastle.Cms.ICMSProcessableInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Write (global::System.IO.Stream p0);

	}
}
#pragma warning restore 1591
