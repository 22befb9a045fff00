#if !BUILDING_CECIL
namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Functions as a copy of the actual NullableAttribute in the BCL
	/// </summary>
	
	[AttributeUsage( AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false )]
	internal sealed class NullableAttribute : Attribute
	{
		public readonly byte[] NullableFlags;

		public NullableAttribute( byte e )
		{
			NullableFlags = new[] { e };
		}
		
		public NullableAttribute( byte[] e )
		{
			NullableFlags = e;
		}
	}
}
#endif
