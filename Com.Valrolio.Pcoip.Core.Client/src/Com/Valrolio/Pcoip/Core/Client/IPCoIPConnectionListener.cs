/*
 * Exposes a Java connection-event callback to .NET, so a managed class that implements it can be
 * handed to the Java side and receive connection state changes.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPConnectionListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListenerInvoker")]
	public interface IPCoIPConnectionListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The JNI signature takes ConnectionState, DisconnectCause and an Object and returns void;
		/// the connector names the handler getter on the invoker that dispatches the Java call to
		/// OnConnection.
		/// </summary>
		[global::Android.Runtime.Register ("onConnection", "(Lcom/valrolio/pcoip/core/client/ConnectionState;Lcom/valrolio/pcoip/core/client/DisconnectCause;Ljava/lang/Object;)V", "GetOnConnection_Lcom_valrolio_pcoip_core_client_ConnectionState_Lcom_valrolio_pcoip_core_client_DisconnectCause_Ljava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnConnection (Com.Valrolio.Pcoip.Core.Client.ConnectionState p0, Com.Valrolio.Pcoip.Core.Client.DisconnectCause p1, Java.Lang.Object p2);
	}
}
