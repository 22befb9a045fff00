/*
 * Holds one static handle from dlopen with a null path, for looking up the main program's symbols.
 */
using System;
using ObjCRuntime;
namespace ObjCRuntime {
	static class Libraries {
		static public class __Internal {
			static public readonly IntPtr Handle = Dlfcn.dlopen (null, 0);
		}
	}
}
