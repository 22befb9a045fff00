using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Spongycastle.Asn1;
using Org.Spongycastle.Asn1.X509;
using System;
using System.IO;

namespace Org.Spongycastle.Operator
{
    /// <summary>
    /// A general interface for an object that is able to return an algorithm name.
    /// </summary>
    [Register("org/spongycastle/operator/AlgorithmNameFinder", "", "Org.Spongycastle.Operator.IAlgorithmNameFinderInvoker")]
    public interface IAlgorithmNameFinder : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// getAlgorithmName has two Java overloads; each needs its own handler name because the JNI
        /// signatures differ.
        /// </summary>
        [Register("getAlgorithmName", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljava/lang/String;", "GetGetAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler:Org.Spongycastle.Operator.IAlgorithmNameFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        string GetAlgorithmName(ASN1ObjectIdentifier p0);

        /// <summary>
        /// This overload takes a whole AlgorithmIdentifier rather than a bare object identifier.
        /// </summary>
        [Register("getAlgorithmName", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;", "GetGetAlgorithmName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Operator.IAlgorithmNameFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        string GetAlgorithmName(AlgorithmIdentifier p0);

        /// <summary>
        /// Call this first if a missing name must be told apart from whatever GetAlgorithmName
        /// returns for an unknown identifier.
        /// </summary>
        [Register("hasAlgorithmName", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Z", "GetHasAlgorithmName_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler:Org.Spongycastle.Operator.IAlgorithmNameFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        bool HasAlgorithmName(ASN1ObjectIdentifier p0);
    }

    /// <summary>
    /// Base interface for a content signer Objects producing this interface provide an output stream which can be written to in order to
    /// generate the signature.
    /// </summary>
    [Register("org/spongycastle/operator/ContentSigner", "", "Org.Spongycastle.Operator.IContentSignerInvoker")]
    public interface IContentSigner : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Identifies the signature algorithm, so it can be recorded next to the signature it
        /// produces.
        /// </summary>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IContentSignerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        System.IO.Stream OutputStream
        {
            // Write all the content to this stream before calling GetSignature, because the
            // signature covers only what has been written.
            [Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Operator.IContentSignerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Called after the content has been written to OutputStream.
        /// </summary>
        [Register("getSignature", "()[B", "GetGetSignatureHandler:Org.Spongycastle.Operator.IContentSignerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        byte[] GetSignature();
    }

    /// <summary>
    /// Mirrors IContentSigner: content goes into OutputStream, and then Verify checks the expected
    /// signature against it.
    /// </summary>
    [Register("org/spongycastle/operator/ContentVerifier", "", "Org.Spongycastle.Operator.IContentVerifierInvoker")]
    public interface IContentVerifier : IJavaObject, IJavaPeerable, IDisposable
    {
        AlgorithmIdentifier AlgorithmIdentifier
        {
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IContentVerifierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        System.IO.Stream OutputStream
        {
            [Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Operator.IContentVerifierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// The argument is the signature bytes to check, not the content; the content must already
        /// have been written to OutputStream.
        /// </summary>
        [Register("verify", "([B)Z", "GetVerify_arrayBHandler:Org.Spongycastle.Operator.IContentVerifierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        bool Verify(byte[] p0);
    }

    /// <summary>
    /// Supplies a verifier for each signature algorithm, and may be tied to one certificate.
    /// </summary>
    [Register("org/spongycastle/operator/ContentVerifierProvider", "", "Org.Spongycastle.Operator.IContentVerifierProviderInvoker")]
    public interface IContentVerifierProvider : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Check HasAssociatedCertificate before reading this property.
        /// </summary>
        Org.Spongycastle.Cert.X509CertificateHolder AssociatedCertificate
        {
            [Register("getAssociatedCertificate", "()Lorg/spongycastle/cert/X509CertificateHolder;", "GetGetAssociatedCertificateHandler:Org.Spongycastle.Operator.IContentVerifierProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        bool HasAssociatedCertificate
        {
            [Register("hasAssociatedCertificate", "()Z", "GetHasAssociatedCertificateHandler:Org.Spongycastle.Operator.IContentVerifierProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// The AlgorithmIdentifier argument selects the verifier, so each algorithm in the data
        /// gets a matching verifier.
        /// </summary>
        [Register("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/ContentVerifier;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Operator.IContentVerifierProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        IContentVerifier Get(AlgorithmIdentifier p0);
    }

    /// <summary>
    /// Interface for operators that can finds the correct type of AlgorithmIdentifier for a digest based on
    /// the passed in hash algorithm identifier or name.
    /// </summary>
    [Register("org/spongycastle/operator/DigestAlgorithmIdentifierFinder", "", "Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinderInvoker")]
    public interface IDigestAlgorithmIdentifierFinder : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Return the AlgorithmIdentifier for a specific algorithm.
        /// </summary>
        /// <param name="p0">The hash algorithm identifier name.</param>
        /// <returns>An AlgorithmIdentifier for p0.</returns>
        [Register("find", "(Ljava/lang/String;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFind_Ljava_lang_String_Handler:Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        AlgorithmIdentifier Find(string p0);

        /// <summary>
        /// Return the AlgorithmIdentifier for a specific algorithm.
        /// </summary>
        /// <param name="p0">The hash algorithm identifier.</param>
        /// <returns>An AlgorithmIdentifier for p0.</returns>
        [Register("find", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFind_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        AlgorithmIdentifier Find(AlgorithmIdentifier p0);
    }

    /// <summary>
    /// General interface for a digest calculator.
    /// </summary>
    [Register("org/spongycastle/operator/DigestCalculator", "", "Org.Spongycastle.Operator.IDigestCalculatorInvoker")]
    public interface IDigestCalculator : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Return the algorithm identifier describing the digest.
        /// </summary>
        /// <returns>AlgorithmIdentifier for digest.</returns>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            // The getter maps the Java method through its JNI signature, so the signature string
            // must stay exact.
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IDigestCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Return an OutputStream that will calculate the digest as the data is written to it.
        /// </summary>
        /// <returns>Output stream for digest calculation.</returns>
        System.IO.Stream OutputStream
        {
            // Data written here feeds the running digest, and GetDigest returns the result.
            [Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Operator.IDigestCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Return the digest calculated from the data written to this calculator.
        /// </summary>
        /// <returns>digest bytes.</returns>
        [Register("getDigest", "()[B", "GetGetDigestHandler:Org.Spongycastle.Operator.IDigestCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        byte[] GetDigest();
    }

    /// <summary>
    /// A provider interface to return digest calculator
    /// </summary>
    [Register("org/spongycastle/operator/DigestCalculatorProvider", "", "Org.Spongycastle.Operator.IDigestCalculatorProviderInvoker")]
    public interface IDigestCalculatorProvider : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Returns the calculator for the given digest algorithm identifier.
        /// </summary>
        [Register("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/DigestCalculator;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Operator.IDigestCalculatorProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        IDigestCalculator Get(AlgorithmIdentifier p0);
    }

    /// <summary>
    /// Wraps an encrypted input stream so that plain text can be read from it.
    /// </summary>
    [Register("org/spongycastle/operator/InputDecryptor", "", "Org.Spongycastle.Operator.IInputDecryptorInvoker")]
    public interface IInputDecryptor : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <returns>An AlgorithmIdentifier</returns>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            // Identifies the decryption algorithm this decryptor applies.
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IInputDecryptorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Return a stream that produces plain text.
        /// </summary>
        /// <param name="p0">The stream that the data will be read from.</param>
        /// <returns>An InputStream which will contain the processed plain text.</returns>
        [Register("getInputStream", "(Ljava/io/InputStream;)Ljava/io/InputStream;", "GetGetInputStream_Ljava_io_InputStream_Handler:Org.Spongycastle.Operator.IInputDecryptorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        System.IO.Stream GetInputStream(System.IO.Stream p0);
    }

    /// <summary>
    /// Chooses a decryptor from the algorithm identifier found in the encrypted data.
    /// </summary>
    [Register("org/spongycastle/operator/InputDecryptorProvider", "", "Org.Spongycastle.Operator.IInputDecryptorProviderInvoker")]
    public interface IInputDecryptorProvider : IJavaObject, IJavaPeerable, IDisposable
    {
        [Register("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/InputDecryptor;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Operator.IInputDecryptorProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        IInputDecryptor Get(AlgorithmIdentifier p0);
    }

    /// <summary>
    /// A general interface associated with a compression stream.
    /// </summary>
    [Register("org/spongycastle/operator/InputExpander", "", "Org.Spongycastle.Operator.IInputExpanderInvoker")]
    public interface IInputExpander : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Returns the compression algorithm associated with the stream.
        /// </summary>
        /// <returns>An AlgorithmIdentifier</returns>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            // Identifies the compression algorithm, so the data can be matched to the right
            // expander.
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IInputExpanderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Return a stream that contains the compressed data in its uncompressed from.
        /// </summary>
        /// <param name="p0">The stream that the data will be read from.</param>
        /// <returns>An InputStream which will produce uncompressed data as it is read from it.</returns>
        [Register("getInputStream", "(Ljava/io/InputStream;)Ljava/io/InputStream;", "GetGetInputStream_Ljava_io_InputStream_Handler:Org.Spongycastle.Operator.IInputExpanderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        System.IO.Stream GetInputStream(System.IO.Stream p0);
    }

    /// <summary>
    /// Chooses an expander from the compression algorithm identifier found in the data.
    /// </summary>
    [Register("org/spongycastle/operator/InputExpanderProvider", "", "Org.Spongycastle.Operator.IInputExpanderProviderInvoker")]
    public interface IInputExpanderProvider : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Returns the expander for the given compression algorithm identifier.
        /// </summary>
        [Register("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/InputExpander;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Operator.IInputExpanderProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        IInputExpander Get(AlgorithmIdentifier p0);
    }

    /// <summary>
    /// General interface for a class producing a key unwrapper.
    /// </summary>
    [Register("org/spongycastle/operator/KeyUnwrapper", "", "Org.Spongycastle.Operator.IKeyUnwrapperInvoker")]
    public interface IKeyUnwrapper : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Return the algorithm used for the key wrap.
        /// </summary>
        /// <returns>An AlgorithmIdentifier</returns>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            // Identifies the wrapping algorithm, which is separate from the algorithm of the key
            // being unwrapped.
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IKeyUnwrapperInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Generate an unwrapped key from the passed in encrypted data.
        /// </summary>
        /// <param name="p0">The algorithm identifier with for the target algorithm we want to unwrap the key for.</param>
        /// <param name="p1">The encrypted data.</param>
        /// <returns>The generic key</returns>
        [Register("generateUnwrappedKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/GenericKey;", "GetGenerateUnwrappedKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler:Org.Spongycastle.Operator.IKeyUnwrapperInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        GenericKey GenerateUnwrappedKey(AlgorithmIdentifier p0, byte[] p1);
    }

    /// <summary>
    /// General interface for a class producing a key wrapper.
    /// </summary>
    [Register("org/spongycastle/operator/KeyWrapper", "", "Org.Spongycastle.Operator.IKeyWrapperInvoker")]
    public interface IKeyWrapper : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Return the algorithm used for the key wrap.
        /// </summary>
        /// <returns>An AlgorithmIdentifier</returns>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            // Identifies the wrapping algorithm, so it can be recorded next to the wrapped key.
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IKeyWrapperInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Generate a wrapped version of the passed in Key for the key wrap algorithm.
        /// </summary>
        /// <param name="p0">The key to be wrapped.</param>
        /// <returns>A byte array containing the wrapped key.</returns>
        [Register("generateWrappedKey", "(Lorg/spongycastle/operator/GenericKey;)[B", "GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler:Org.Spongycastle.Operator.IKeyWrapperInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        byte[] GenerateWrappedKey(GenericKey p0);
    }

    /// <summary>
    /// A general interface for an object that is able to carry out MAC calculations.
    /// </summary>
    [Register("org/spongycastle/operator/MacCalculator", "", "Org.Spongycastle.Operator.IMacCalculatorInvoker")]
    public interface IMacCalculator : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Return the algorithm identifier describing the MAC.
        /// </summary>
        /// <returns>AlgorithmIdentifier for MAC.</returns>
        AlgorithmIdentifier AlgorithmIdentifier
        {
            // Identifies the MAC algorithm, so it can be recorded next to the MAC it produces.
            [Register("getAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifierHandler:Org.Spongycastle.Operator.IMacCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// The key used for the MAC, returned as a GenericKey.
        /// </summary>
        GenericKey Key
        {
            // Maps the Java getter getKey, with no arguments.
            [Register("getKey", "()Lorg/spongycastle/operator/GenericKey;", "GetGetKeyHandler:Org.Spongycastle.Operator.IMacCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Return an OutputStream that will accept data for the MAC calculation.
        /// </summary>
        /// <returns>Output stream for MAC calculation.</returns>
        System.IO.Stream OutputStream
        {
            // Write all the data here before calling GetMac, because the MAC covers only what has
            // been written.
            [Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Operator.IMacCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Return the final MAC calculated from the data written to this calculator.
        /// </summary>
        /// <returns>MAC bytes.</returns>
        [Register("getMac", "()[B", "GetGetMacHandler:Org.Spongycastle.Operator.IMacCalculatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        byte[] GetMac();
    }
}
