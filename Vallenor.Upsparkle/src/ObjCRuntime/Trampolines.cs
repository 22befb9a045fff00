/*
 * Connects Objective-C blocks of shape void (^)(NSError*) with managed Action<NSError> delegates
 * in both directions. SDActionArity1V0.Handler is the native entry point: it reads the delegate
 * stored as the block literal's Target and calls it with the wrapped NSError. NIDActionArity1V0
 * goes the other way: it keeps a copied native block and its invoke function.
 */
using ObjCRuntime;
using System;
using System.Runtime.InteropServices;
using Foundation;
namespace ObjCRuntime {
	static class Trampolines {
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="_Block_copy")]
		static extern IntPtr _Block_copy (IntPtr ptr);
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="_Block_release")]
		static extern void _Block_release (IntPtr ptr);
		// void (^)(NSError*)
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof(Action<NSError>))]
		internal unsafe delegate void DActionArity1V0 (IntPtr block, IntPtr obj);
		static internal class SDActionArity1V0 {
			[MonoPInvokeCallback (typeof (DActionArity1V0))]
			static unsafe void Invoke (IntPtr block, IntPtr obj)
			{
				var descriptor = (BlockLiteral *) block;
				var del = (System.Action<NSError>) (descriptor->Target);
				// A block with no managed Target does nothing when called.
				if (del != null)
					del (Runtime.GetNSObject<NSError> (obj));
			}
			/// <summary>
			/// The delegate is stored in a static field so the function pointer handed to native
			/// code keeps a live target.
			/// </summary>
			static internal readonly DActionArity1V0 Handler = Invoke;
		}
		internal class NIDActionArity1V0 {
			private IntPtr blockPtr;
			DActionArity1V0 invoker;

			[Preserve (Conditional = true)]
			public unsafe NIDActionArity1V0 (BlockLiteral* block)
			{
				// Copying moves the block onto the heap so it outlives the caller; the finalizer
				// balances this copy.
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			~NIDActionArity1V0 ()
			{
				_Block_release (blockPtr);
			}

			[Preserve (Conditional = true)]
			void Invoke (NSError obj)
			{
				// A null NSError is passed to the block as a zero pointer.
				invoker (blockPtr, obj == null ? IntPtr.Zero : obj.Handle);
			}
		}
	}
}
