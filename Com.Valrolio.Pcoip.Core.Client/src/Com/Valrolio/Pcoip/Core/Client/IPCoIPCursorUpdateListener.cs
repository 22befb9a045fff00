/*
 * Exposes three Java cursor callbacks to .NET, so a managed implementation receives position,
 * shape and visibility changes; each callback ends with a trailing Java.Lang.Object argument.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	/// <summary>
	/// The invoker named here wraps a Java-side implementation so that managed code can call it
	/// through this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPCursorUpdateListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerInvoker")]
	public interface IPCoIPCursorUpdateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// JNI signature (IILjava/lang/Object;)V means two ints, then an object reference, with a
		/// void return.
		/// </summary>
		[global::Android.Runtime.Register ("onCursorLocationChanged", "(IILjava/lang/Object;)V", "GetOnCursorLocationChanged_IILjava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnCursorLocationChanged (int p0, int p1, Java.Lang.Object p2);

		/// <summary>
		/// Besides the CursorType and the trailing object, six ints and a byte array arrive; the [B
		/// in the signature marks the Java byte array, which the binding presents as byte[].
		/// </summary>
		[global::Android.Runtime.Register ("onCursorShapeChanged", "(Lcom/valrolio/pcoip/core/client/CursorType;IIIIII[BLjava/lang/Object;)V", "GetOnCursorShapeChanged_Lcom_valrolio_pcoip_core_client_CursorType_IIIIIIarrayBLjava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnCursorShapeChanged (Com.Valrolio.Pcoip.Core.Client.CursorType p0, int p1, int p2, int p3, int p4, int p5, int p6, byte[] p7, Java.Lang.Object p8);

		[global::Android.Runtime.Register ("onCursorVisibilityChanged", "(ZLjava/lang/Object;)V", "GetOnCursorVisibilityChanged_ZLjava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnCursorVisibilityChanged (bool p0, Java.Lang.Object p1);
	}
}
