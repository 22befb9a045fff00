/*
 * Lets .NET code read a Java test result through the Android binding layer: whether it passed, its
 * throwable and its text.
 */
using Android.Runtime;

namespace Org.Spongycastle.Util.Test
{
	/// <summary>
	/// Maps this interface to the Java type, and calls on Java instances go through the named
	/// invoker class.
	/// </summary>
	[global::Android.Runtime.Register("org/spongycastle/util/test/TestResult", "", "Org.Spongycastle.Util.Test.ITestResultInvoker")]
	public interface ITestResult : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		global::Java.Lang.Throwable Exception
		{
			[global::Android.Runtime.Register("getException", "()Ljava/lang/Throwable;", "GetGetExceptionHandler:Org.Spongycastle.Util.Test.ITestResultInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")] get;
		}
		bool IsSuccessful
		{
			// "()Z" is the JNI signature of a no-argument Java method that returns a boolean.
			[global::Android.Runtime.Register("isSuccessful", "()Z", "GetIsSuccessfulHandler:Org.Spongycastle.Util.Test.ITestResultInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")] get;
		}
		[global::Android.Runtime.Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Spongycastle.Util.Test.ITestResultInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		string ToString();

	}
}
