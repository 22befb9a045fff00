/*
 * Declares a Java source of BigInteger values for DSA signing, with two Init overloads, a NextK
 * call and a determinism flag, each forwarded through the invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Signers {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.signers']/interface[@name='DSAKCalculator']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/signers/DSAKCalculator", "", "Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker")]
	public partial interface IDSAKCalculator : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Boolean getter isDeterministic, signature ()Z.
		/// </summary>
		bool IsDeterministic {
			[global::Android.Runtime.Register ("isDeterministic", "()Z", "GetIsDeterministicHandler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Overload (BigInteger, BigInteger, [B)V takes two Java.Math.BigInteger values, not
		/// System.Numerics types, plus a byte array.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/math/BigInteger;Ljava/math/BigInteger;[B)V", "GetInit_Ljava_math_BigInteger_Ljava_math_BigInteger_arrayBHandler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Init (global::Java.Math.BigInteger p0, global::Java.Math.BigInteger p1, byte[] p2);

		/// <summary>
		/// Overload (BigInteger, SecureRandom)V; the two Init overloads differ in the type of the
		/// second argument, so C# overload resolution picks which Java method is called.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/math/BigInteger;Ljava/security/SecureRandom;)V", "GetInit_Ljava_math_BigInteger_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Init (global::Java.Math.BigInteger p0, global::Java.Security.SecureRandom p1);

		[global::Android.Runtime.Register ("nextK", "()Ljava/math/BigInteger;", "GetNextKHandler:Org.Spongycastle.Crypto.Signers.IDSAKCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Java.Math.BigInteger NextK ();

	}
}
#pragma warning restore 1591
