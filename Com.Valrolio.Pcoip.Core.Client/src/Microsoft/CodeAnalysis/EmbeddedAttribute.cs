#if !BUILDING_CECIL
using System;

namespace Microsoft.CodeAnalysis
{
	internal sealed class EmbeddedAttribute : System.Attribute
	{
	}
}
#endif
