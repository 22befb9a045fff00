// Spongy Castle binding classes that the binding as shipped lacks and that the built classes (or
// the Android front-end) name. Written in the binding's own shape: each wraps a Java peer of the
// class in the Register attribute.
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Util
{
	[Register ("org/spongycastle/util/Encodable", "", "Org.Spongycastle.Util.IEncodableInvoker")]
	public interface IEncodable : IJavaObject, IJavaPeerable, IDisposable {
	}

	[Register ("org/spongycastle/util/Iterable", "", "Org.Spongycastle.Util.IIterableInvoker")]
	public interface IIterable : IJavaObject, IJavaPeerable, IDisposable {
	}

	[Register ("org/spongycastle/util/Selector", "", "Org.Spongycastle.Util.ISelectorInvoker")]
	public interface ISelector : IJavaObject, IJavaPeerable, IDisposable {
	}

	[Register ("org/spongycastle/util/Store", "", "Org.Spongycastle.Util.IStoreInvoker")]
	public interface IStore : IJavaObject, IJavaPeerable, IDisposable {
	}

	[global::Android.Runtime.Register ("org/spongycastle/util/CollectionStore", DoNotGenerateAcw=true)]
	public class CollectionStore : global::Java.Lang.Object, global::Org.Spongycastle.Util.IStore, global::Org.Spongycastle.Util.IIterable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/util/CollectionStore", typeof (CollectionStore));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CollectionStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
