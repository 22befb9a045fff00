/*
 * Exposes a Java display-topology callback to .NET; a managed implementation receives an array of
 * PCoIPClientApiDisplayTopology entries and a trailing Java.Lang.Object.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPTopologyChangeListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListenerInvoker")]
	public interface IPCoIPTopologyChangeListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The leading [ in the signature marks a Java array of topology objects, which managed
		/// code sees as a C# array.
		/// </summary>
		[global::Android.Runtime.Register ("onTopologyChanged", "([Lcom/valrolio/pcoip/core/client/PCoIPClientApiDisplayTopology;Ljava/lang/Object;)V", "GetOnTopologyChanged_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_Ljava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnTopologyChanged (Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology[] p0, Java.Lang.Object p1);
	}
}
