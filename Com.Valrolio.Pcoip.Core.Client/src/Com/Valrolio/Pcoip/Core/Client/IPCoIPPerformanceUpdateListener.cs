/*
 * Exposes a Java performance-update callback to .NET; a managed implementation receives a
 * PCoIPPerformanceStateData object and a trailing Java.Lang.Object.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPPerformanceUpdateListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPPerformanceUpdateListenerInvoker")]
	public interface IPCoIPPerformanceUpdateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Both arguments are Java object references, shown by the two L entries in the signature,
		/// and the connector routes the call through the invoker's handler.
		/// </summary>
		[global::Android.Runtime.Register ("onPerformanceUpdate", "(Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData;Ljava/lang/Object;)V", "GetOnPerformanceUpdate_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceStateData_Ljava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPPerformanceUpdateListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnPerformanceUpdate (Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData p0, Java.Lang.Object p1);
	}
}
