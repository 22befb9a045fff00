/*
 * Exposes a Java display-refresh callback to .NET, so a managed implementation is notified with
 * five ints and a Java.Lang.Object.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPDisplayRefreshListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPDisplayRefreshListenerInvoker")]
	public interface IPCoIPDisplayRefreshListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Signature (IIIIILjava/lang/Object;)V means five ints, then the object reference, with a
		/// void return.
		/// </summary>
		[global::Android.Runtime.Register ("onDisplayRefresh", "(IIIIILjava/lang/Object;)V", "GetOnDisplayRefresh_IIIIILjava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPDisplayRefreshListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnDisplayRefresh (int p0, int p1, int p2, int p3, int p4, Java.Lang.Object p5);
	}
}
