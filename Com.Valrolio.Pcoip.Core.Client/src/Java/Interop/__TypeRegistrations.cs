/*
 * Hands this assembly's Java-to-managed package mappings to TypeManager; both lists are empty, so
 * no package mappings are added.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
				new string[]{},
				new global::System.Converter<string, global::System.Type> [] {
				}
			);
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			var t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);

			// Returns null when javaType has no mapping or the mapped name does not resolve to a
			// type.
			return t == null ? null : global::System.Type.GetType (t);
		}
	}
}
