/*
 * Declares a Java padding contract: a name getter, an Init taking a SecureRandom, and calls to add
 * padding and to count it, each mapped by name and JNI signature through the invoker in the
 * Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Paddings {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.paddings']/interface[@name='BlockCipherPadding']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/paddings/BlockCipherPadding", "", "Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker")]
	public partial interface IBlockCipherPadding : global::Android.Runtime.IJavaObject {

		string PaddingName {
			[global::Android.Runtime.Register ("getPaddingName", "()Ljava/lang/String;", "GetGetPaddingNameHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Signature ([BI)I: a byte array and an int in, an int out.
		/// </summary>
		[global::Android.Runtime.Register ("addPadding", "([BI)I", "GetAddPadding_arrayBIHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		int AddPadding (byte[] p0, int p1);

		/// <summary>
		/// The Java SecureRandom type appears directly, so callers pass a
		/// Java.Security.SecureRandom, not a .NET random source.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/security/SecureRandom;)V", "GetInit_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Init (global::Java.Security.SecureRandom p0);

		/// <summary>
		/// Signature ([B)I: the count is taken from the byte array alone, with no int argument.
		/// </summary>
		[global::Android.Runtime.Register ("padCount", "([B)I", "GetPadCount_arrayBHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		int PadCount (byte[] p0);

	}
}
#pragma warning restore 1591
