/*
 * Exposes a Java caps-lock callback to .NET, so a managed implementation learns the new state as a
 * boolean.
 */
using Android.Runtime;
namespace Com.Valrolio.Pcoip.Core.Client
{
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPKeyboardStateListener", "", "Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListenerInvoker")]
	public interface IPCoIPKeyboardStateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The Z in the JNI signature is the Java boolean that arrives as p0.
		/// </summary>
		[global::Android.Runtime.Register ("onCapsLockStateChanged", "(ZLjava/lang/Object;)V", "GetOnCapsLockStateChanged_ZLjava_lang_Object_Handler:Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListenerInvoker, WorkSpacesClient.Binding.Droid.PCoIP.CoreClient")]
		void OnCapsLockStateChanged (bool p0, Java.Lang.Object p1);
	}
}
