/*
 * Exposes a Java standby callback to .NET, so a managed implementation receives a StandbyMode
 * value and a trailing Java.Lang.Object.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPStandbyListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListenerInvoker")]
	public interface IPCoIPStandbyListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// StandbyMode is a Java type, so it crosses JNI as an object reference rather than as a
		/// primitive.
		/// </summary>
		[global::Android.Runtime.Register ("onStandby", "(Lcom/valrolio/pcoip/core/client/StandbyMode;Ljava/lang/Object;)V", "GetOnStandby_Lcom_valrolio_pcoip_core_client_StandbyMode_Ljava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnStandby (Com.Valrolio.Pcoip.Core.Client.StandbyMode p0, Java.Lang.Object p1);
	}
}
