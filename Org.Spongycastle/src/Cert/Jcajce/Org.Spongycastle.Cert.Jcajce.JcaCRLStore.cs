/*
 * Binds the Java class org/spongycastle/cert/jcajce/JcaCRLStore to a managed subclass of
 * CollectionStore. Its constructor turns a managed ICollection into a temporary Java collection,
 * creates the Java object from it, binds that object to this wrapper, and then releases the
 * temporary reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaCRLStore']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaCRLStore", DoNotGenerateAcw=true)]
	public class JcaCRLStore : global::Org.Spongycastle.Util.CollectionStore {

		private static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaCRLStore", typeof (JcaCRLStore));
		internal static new IntPtr class_ref {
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

		protected JcaCRLStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe JcaCRLStore (global::System.Collections.ICollection? collection) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, this object wraps existing Java state, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Local JNI reference to a Java collection built from the argument; the finally block
			// releases it whether construction succeeds or throws.
			IntPtr native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collection);
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_collection);
			}
		}

	}
}
