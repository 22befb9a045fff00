/*
 * Declares Java elliptic-curve interfaces for .NET across two namespaces. One multiplies a point
 * by a scalar, and one maps points. An endomorphism interface can hand out such a map, and a GLV
 * interface builds on the endomorphism and adds scalar decomposition. Because IGLVEndomorphism
 * extends IECEndomorphism, any implementation of it must also supply HasEfficientPointMap and
 * PointMap. Each member is bound by Register to its Java method and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Math.EC;

namespace Org.Spongycastle.Math.EC
{
    [Register("org/spongycastle/math/ec/ECMultiplier", "", "Org.Spongycastle.Math.EC.IECMultiplierInvoker")]
    public interface IECMultiplier : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Takes an ECPoint and a Java.Math.BigInteger, in the order the JNI descriptor fixes, and
        /// returns an ECPoint.
        /// </summary>
        [Register("multiply", "(Lorg/spongycastle/math/ec/ECPoint;Ljava/math/BigInteger;)Lorg/spongycastle/math/ec/ECPoint;", "GetMultiply_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_Handler:Org.Spongycastle.Math.EC.IECMultiplierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        ECPoint Multiply(ECPoint p0, Java.Math.BigInteger p1);
    }

    [Register("org/spongycastle/math/ec/ECPointMap", "", "Org.Spongycastle.Math.EC.IECPointMapInvoker")]
    public interface IECPointMap : IJavaObject, IJavaPeerable, IDisposable
    {
        [Register("map", "(Lorg/spongycastle/math/ec/ECPoint;)Lorg/spongycastle/math/ec/ECPoint;", "GetMap_Lorg_spongycastle_math_ec_ECPoint_Handler:Org.Spongycastle.Math.EC.IECPointMapInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        ECPoint Map(ECPoint p0);
    }
}

namespace Org.Spongycastle.Math.EC.Endo
{
    [Register("org/spongycastle/math/ec/endo/ECEndomorphism", "", "Org.Spongycastle.Math.EC.Endo.IECEndomorphismInvoker")]
    public interface IECEndomorphism : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// A boolean Java getter with descriptor ()Z, exposed as a read-only property.
        /// </summary>
        bool HasEfficientPointMap
        {
            [Register("hasEfficientPointMap", "()Z", "GetHasEfficientPointMapHandler:Org.Spongycastle.Math.EC.Endo.IECEndomorphismInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }

        /// <summary>
        /// IECPointMap resolves without a using directive because the Endo namespace is nested
        /// inside Org.Spongycastle.Math.EC.
        /// </summary>
        IECPointMap PointMap
        {
            [Register("getPointMap", "()Lorg/spongycastle/math/ec/ECPointMap;", "GetGetPointMapHandler:Org.Spongycastle.Math.EC.Endo.IECEndomorphismInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
            get;
        }
    }

    [Register("org/spongycastle/math/ec/endo/GLVEndomorphism", "", "Org.Spongycastle.Math.EC.Endo.IGLVEndomorphismInvoker")]
    public interface IGLVEndomorphism : IECEndomorphism, IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>
        /// Takes one Java BigInteger and returns a Java BigInteger array, per the descriptor
        /// [Ljava/math/BigInteger;. The interface fixes no length for that array.
        /// </summary>
        [Register("decomposeScalar", "(Ljava/math/BigInteger;)[Ljava/math/BigInteger;", "GetDecomposeScalar_Ljava_math_BigInteger_Handler:Org.Spongycastle.Math.EC.Endo.IGLVEndomorphismInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        Java.Math.BigInteger[] DecomposeScalar(Java.Math.BigInteger p0);
    }
}
