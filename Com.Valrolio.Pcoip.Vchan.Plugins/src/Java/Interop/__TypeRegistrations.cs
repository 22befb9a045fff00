/*
 * Registers package-to-type lookup tables with the type manager. Both arrays passed are empty, so
 * this registers no package mappings. Lookup resolves a Java type name through a mapping array and
 * turns the resulting managed type name into a Type, returning null when either step finds
 * nothing.
 */
#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new string[] { }, new global::System.Converter<string, global::System.Type>[] { });
		}

		private static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// A Java type with no entry in mappings yields null here, and Lookup returns null
			// without calling Type.GetType.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			// Type.GetType returns null rather than throwing when the mapped name cannot be
			// resolved to a loaded type.
			return global::System.Type.GetType (managedType);
		}
	}
}
#pragma warning restore 1591
