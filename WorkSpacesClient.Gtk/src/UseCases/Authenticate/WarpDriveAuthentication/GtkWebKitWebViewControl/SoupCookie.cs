/*
 * Read-only wrapper over a native libsoup cookie pointer: each property calls the matching libsoup
 * getter and converts the returned UTF-8 string, so values are read on every access rather than
 * cached.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class SoupCookie
    {
        [DllImport("libsoup-2.4.so.1")]
        static extern IntPtr soup_cookie_get_name(IntPtr cookie);

        [DllImport("libsoup-2.4.so.1")]
        static extern IntPtr soup_cookie_get_value(IntPtr cookie);

        [DllImport("libsoup-2.4.so.1")]
        static extern IntPtr soup_cookie_get_path(IntPtr cookie);

        [DllImport("libsoup-2.4.so.1")]
        static extern IntPtr soup_cookie_get_domain(IntPtr cookie);
        
        /// <summary>
        /// Nothing here frees the pointer, so it must stay valid for as long as properties are
        /// read.
        /// </summary>
        private readonly IntPtr _raw;

        public SoupCookie(IntPtr raw)
        {
            _raw = raw;
        }

        public string Name => Marshaller.Utf8PtrToString(soup_cookie_get_name(_raw));
        public string Value => Marshaller.Utf8PtrToString(soup_cookie_get_value(_raw));
        public string Path => Marshaller.Utf8PtrToString(soup_cookie_get_path(_raw));
        public string Domain => Marshaller.Utf8PtrToString(soup_cookie_get_domain(_raw));
    }
}
