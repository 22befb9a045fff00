/*
 * Wraps the Java exception class org.spongycastle.asn1.x509.NameConstraintValidatorException so
 * managed code can create, throw and catch it; the message constructor builds the Java object
 * through JNI and binds its handle to this managed instance.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Spongycastle.Asn1.X509 {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraintValidatorException']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/NameConstraintValidatorException", DoNotGenerateAcw=true)]
	public class NameConstraintValidatorException : global::Java.Lang.Exception {
		/// <summary>
		/// Caches JNI class and constructor lookups under the Java class name; every member below
		/// resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/NameConstraintValidatorException", typeof (NameConstraintValidatorException));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected NameConstraintValidatorException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='NameConstraintValidatorException']/constructor[@name='NameConstraintValidatorException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NameConstraintValidatorException (string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java peer exists, so a second Java object is not
			// created.
			if (Handle != IntPtr.Zero)
				return;


			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// any call back into managed code during that constructor finds this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the JNI local reference to the message string even when construction
				// throws.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

	}
}
