/*
 * Wraps the Java class org/spongycastle/openssl/jcajce/JcaMiscPEMGenerator so managed code can
 * create and use it through JNI. Each public constructor packs its arguments into a
 * stack-allocated JNI argument array, starts creating the Java object, takes ownership of the
 * returned reference, then finishes creation with the same signature. The protected constructor
 * instead wraps a reference that already exists. Class reference, threshold class and threshold
 * type all come from the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Openssl.Jcajce {
	[Register ("org/spongycastle/openssl/jcajce/JcaMiscPEMGenerator", DoNotGenerateAcw = true)]
	public class JcaMiscPEMGenerator : global::Org.Spongycastle.Openssl.Jcajce.MiscPEMGenerator {
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected JcaMiscPEMGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe JcaMiscPEMGenerator (global::Java.Lang.Object? o)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor returns without creating a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// A null argument is passed as a zero handle, which Java receives as null.
			var __o = new JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = __o;
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
			// The handle must be set before FinishCreateInstance runs, so the finished Java object
			// is bound to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
		}

		[Register (".ctor", "(Ljava/lang/Object;Lorg/spongycastle/openssl/PEMEncryptor;)V", "")]
		public unsafe JcaMiscPEMGenerator (global::Java.Lang.Object? o, global::Org.Spongycastle.Openssl.IPEMEncryptor? encryptor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __o = new JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			// The encryptor is cast to Java.Lang.Object only to read its JNI handle.
			var __encryptor = new JniArgumentValue ((encryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptor).Handle);
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = __o;
			__args [1] = __encryptor;
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lorg/spongycastle/openssl/PEMEncryptor;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lorg/spongycastle/openssl/PEMEncryptor;)V", this, __args);
		}

		/// <summary>
		/// The Java class name here must match the Register attribute, because every member above
		/// resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("org/spongycastle/openssl/jcajce/JcaMiscPEMGenerator", typeof (JcaMiscPEMGenerator));
	}
}
