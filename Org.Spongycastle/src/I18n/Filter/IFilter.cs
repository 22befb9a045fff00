/*
 * Declares a Java string filter as a .NET interface. Both methods take one Java String and return
 * one, as their JNI descriptors show.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.I18n.Filter
{
    [Register("org/spongycastle/i18n/filter/Filter", "", "Org.Spongycastle.I18n.Filter.IFilterInvoker")]
    public interface IFilter : IJavaObject, IJavaPeerable, IDisposable
    {
        [Register("doFilter", "(Ljava/lang/String;)Ljava/lang/String;", "GetDoFilter_Ljava_lang_String_Handler:Org.Spongycastle.I18n.Filter.IFilterInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        string DoFilter(string p0);

        /// <summary>
        /// Has the same signature as DoFilter; the two differ only in which Java method, doFilter
        /// or doFilterUrl, the call reaches.
        /// </summary>
        [Register("doFilterUrl", "(Ljava/lang/String;)Ljava/lang/String;", "GetDoFilterUrl_Ljava_lang_String_Handler:Org.Spongycastle.I18n.Filter.IFilterInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
        string DoFilterUrl(string p0);
    }
}
