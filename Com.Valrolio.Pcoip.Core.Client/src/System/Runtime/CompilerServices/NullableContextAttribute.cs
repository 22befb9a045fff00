#if !BUILDING_CECIL
namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Functions as a copy of the actual NullableContextAttribute in the BCL
	/// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate 
        | AttributeTargets.Interface 
        | AttributeTargets.Method 
        | AttributeTargets.Struct, 
    AllowMultiple = false, 
    Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
	{
		public readonly byte Flag;
		public NullableContextAttribute( byte e )
		{
			Flag = e;
		}
	}
}
#endif
