/*
 * Wraps a native device record holding two ushort identifiers, vid and pid, whose properties read
 * and write the native fields through PcoipCoreWrapperPINVOKE. The handle and ownership rules
 * match the core wrappers. The parameterless constructor allocates and owns the native record,
 * swigRelease passes ownership to the caller, and Dispose deletes the record only while it is
 * owned.
 */
namespace WorkspacesClient.Binding.Windows.PCoIP
{
    using System;
    using System.Runtime.InteropServices;
    using global::PCoIP.Core;

    public class Device : IDisposable
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        public Device(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(Device obj)
        {
            // Null maps to a zero pointer, which native calls can receive in place of a wrapper.
            if (obj != null)
            {
                return obj.swigCPtr;
            }
            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        public static HandleRef swigRelease(Device obj)
        {
            if (obj != null)
            {
                // A non-owning wrapper has no ownership to give away, so releasing one throws
                // instead of handing out the pointer.
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            }
            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        ~Device()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        PcoipCoreWrapperPINVOKE.delete_Device(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null,IntPtr.Zero);
                }
            }
        }

        public ushort vid
        {
            // Once the wrapper is disposed, swigCPtr is zero and these accessors pass a zero
            // pointer to native code.
            set => PcoipCoreWrapperPINVOKE.Device_vid_set(swigCPtr, value); 
            get => PcoipCoreWrapperPINVOKE.Device_vid_get(swigCPtr); 
        }

        public ushort pid
        {
            set => PcoipCoreWrapperPINVOKE.Device_pid_set(swigCPtr, value); 
            get => PcoipCoreWrapperPINVOKE.Device_pid_get(swigCPtr);
        }

        public Device() : this(PcoipCoreWrapperPINVOKE.new_Device(), true)
        {
        }
    }
}
