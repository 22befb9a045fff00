/*
 * Wraps the Java key class for managed code so that a managed object and a Java object act as one
 * key. A shared static member table tied to the Java class name resolves the class handle and the
 * constructor, and each constructor ends with a JNI handle set on the instance.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.Jcajce {
	// org.spongycastle.operator.jcajce.JceGenericKey
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JceGenericKey", DoNotGenerateAcw=true)]
	public class JceGenericKey : global::Org.Spongycastle.Operator.GenericKey {
		/// <summary>
		/// Reads the JNI class handle from the shared member table, so it depends on _members being
		/// initialized.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this instance takes ownership of
		/// the reference.
		/// </summary>
		protected JceGenericKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JceGenericKey']/constructor[@name='JceGenericKey' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='java.security.Key']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/Key;)V", "")]
		public unsafe JceGenericKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? algorithmIdentifier, global::Java.Security.IKey? representation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/Key;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
			__args [1] = new JniArgumentValue ((representation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) representation).Handle);
			// The runtime type is passed so a managed subclass gets a matching Java object. The
			// handle must be set before FinishCreateInstance runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Static and keyed by the Java class path, so every instance shares one lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JceGenericKey", typeof (JceGenericKey));
	}
}
