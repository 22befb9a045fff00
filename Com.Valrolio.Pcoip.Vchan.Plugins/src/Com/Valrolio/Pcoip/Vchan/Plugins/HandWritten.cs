/*
 * Declares the managed side of two Java callback interfaces, one for clipboard events and one for
 * keyboard status changes, so that .NET objects can be handed to Java and called back. Each
 * Register attribute pairs a Java type or method name and its JNI signature with the invoker type
 * whose handler-getter connects the Java call to the managed method.
 */
using System;
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Vchan.Plugins
{




	[Register("com/valrolio/pcoip/vchan/plugins/ClipboardListener", "", "Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerInvoker")]
	public interface IClipboardListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("onClipboardClear", "()V", "GetOnClipboardClearHandler:Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerInvoker, WorkSpacesClient.Binding.Droid.Vchan")]
		void OnClipboardClear();

		/// <summary>
		/// The descriptor (Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V means one
		/// ClipboardData object reference in and no return value.
		/// </summary>
		[global::Android.Runtime.Register("onClipboardReceivedData", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V", "GetOnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler:Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerInvoker, WorkSpacesClient.Binding.Droid.Vchan")]
		void OnClipboardReceivedData(global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0);


	}

	[Register("com/valrolio/pcoip/vchan/plugins/KeyboardStatusListener", "", "Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerInvoker")]
	public interface IKeyboardStatusListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The descriptor maps in order to the parameters: a KeyboardStatus object, two ints (I)
		/// and a boolean (Z), returning void.
		/// </summary>
		[global::Android.Runtime.Register("onKeyboardStatusChange", "(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;IIZ)V", "GetOnKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZHandler:Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerInvoker, WorkSpacesClient.Binding.Droid.Vchan")]
		void OnKeyboardStatusChange(global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0, int p1, int p2, bool p3);


	}
}
