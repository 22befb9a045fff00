/*
 * Declares Java finite-field and polynomial interfaces for .NET. They form an inheritance chain:
 * IPolynomialExtensionField inherits IExtensionField, which inherits IFiniteField. An
 * implementation of the most derived interface therefore answers every property of the chain, and
 * it links to IPolynomial through its minimal polynomial. Every getter is bound by Register to a
 * Java method and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Math.Field
{
    [Register("org/spongycastle/math/field/ExtensionField", "", "Org.Spongycastle.Math.Field.IExtensionFieldInvoker")]
    public interface IExtensionField : IFiniteField, IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// IExtensionField and IPolynomial each declare a Degree bound to getDegree ()I. Each
        /// Register names its own Invoker, so the two are separate members.
        /// </summary>
        int Degree
        {
            [Register("getDegree", "()I", "GetGetDegreeHandler:Org.Spongycastle.Math.Field.IExtensionFieldInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Typed as IFiniteField, so a caller may test the result for IExtensionField to descend
        /// through further subfields.
        /// </summary>
        IFiniteField Subfield
        {
            [Register("getSubfield", "()Lorg/spongycastle/math/field/FiniteField;", "GetGetSubfieldHandler:Org.Spongycastle.Math.Field.IExtensionFieldInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }
    }

    [Register("org/spongycastle/math/field/FiniteField", "", "Org.Spongycastle.Math.Field.IFiniteFieldInvoker")]
    public interface IFiniteField : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Returned as Java.Math.BigInteger rather than a .NET numeric type, so any arithmetic on
        /// it goes through Java BigInteger methods.
        /// </summary>
        Java.Math.BigInteger Characteristic
        {
            [Register("getCharacteristic", "()Ljava/math/BigInteger;", "GetGetCharacteristicHandler:Org.Spongycastle.Math.Field.IFiniteFieldInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        int Dimension
        {
            [Register("getDimension", "()I", "GetGetDimensionHandler:Org.Spongycastle.Math.Field.IFiniteFieldInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }
    }

    [Register("org/spongycastle/math/field/Polynomial", "", "Org.Spongycastle.Math.Field.IPolynomialInvoker")]
    public interface IPolynomial : IJavaObject, IJavaPeerable, IDisposable
    {
        int Degree
        {
            [Register("getDegree", "()I", "GetGetDegreeHandler:Org.Spongycastle.Math.Field.IPolynomialInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// Bound to getExponentsPresent with descriptor ()[I, returning the Java int array as
        /// int[]. It is exposed as a method rather than a property.
        /// </summary>
        [Register("getExponentsPresent", "()[I", "GetGetExponentsPresentHandler:Org.Spongycastle.Math.Field.IPolynomialInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        int[] GetExponentsPresent();
    }

    [Register("org/spongycastle/math/field/PolynomialExtensionField", "", "Org.Spongycastle.Math.Field.IPolynomialExtensionFieldInvoker")]
    public interface IPolynomialExtensionField : IExtensionField, IFiniteField, IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Returns IPolynomial, which connects the extension-field interfaces to the polynomial
        /// interface in this file.
        /// </summary>
        IPolynomial MinimalPolynomial
        {
            [Register("getMinimalPolynomial", "()Lorg/spongycastle/math/field/Polynomial;", "GetGetMinimalPolynomialHandler:Org.Spongycastle.Math.Field.IPolynomialExtensionFieldInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }
    }
}
