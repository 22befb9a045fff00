using System;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Common.Helpers
{
    public static class Serialiser
    {
        /// <summary>
        /// T must have a marshalable layout. The false argument leaves any prior contents of the
        /// buffer; a freshly allocated block holds garbage there.
        /// </summary>
        public static byte[] Serialise<T>(T objectToSerialise)
        {
            int rawsize = Marshal.SizeOf(objectToSerialise);
            byte[] rawdatas = new byte[rawsize];
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            try
            {
                Marshal.StructureToPtr(objectToSerialise, buffer, false);
                Marshal.Copy(buffer, rawdatas, 0, rawsize);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            return rawdatas;
        }
    }
}
