/*
 * Lets managed code call a Java object that implements
 * org.spongycastle.cert.crmf.ValueDecryptorGenerator, and lets Java call a managed implementation
 * of the same interface. The invoker checks and wraps a JNI handle, keeps a global reference to
 * the object's class, and looks up the getValueDecryptor method ID from that class on first use.
 * Outgoing calls turn the byte array into a Java array, pass three JNI values and wrap the
 * returned InputDecryptor. Incoming calls reach a static method through a cached delegate; that
 * method wraps the raw handles and calls the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cert.crmf']/interface[@name='ValueDecryptorGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/ValueDecryptorGenerator", "", "Org.Spongycastle.Cert.Crmf.IValueDecryptorGeneratorInvoker")]
	public interface IValueDecryptorGenerator : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/interface[@name='ValueDecryptorGenerator']/method[@name='getValueDecryptor' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("getValueDecryptor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/InputDecryptor;", "GetGetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler:Org.Spongycastle.Cert.Crmf.IValueDecryptorGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Operator.IInputDecryptor GetValueDecryptor (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2);

	}

	/// <summary>
	/// Managed proxy for a Java object that implements the interface but has no managed peer.
	/// DoNotGenerateAcw stops a Java-side callable wrapper class from being made for it.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/ValueDecryptorGenerator", DoNotGenerateAcw=true)]
	internal class IValueDecryptorGeneratorInvoker : global::Java.Lang.Object, IValueDecryptorGenerator {
		/// <summary>
		/// Shared by every instance; it names the Java interface type, and Validate checks handles
		/// against that type's class reference.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/ValueDecryptorGenerator", typeof (IValueDecryptorGeneratorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class. The constructor sets it and Dispose
		/// releases it. Method IDs are resolved against it, so it has to stay valid for as long as
		/// calls can be made.
		/// </summary>
		IntPtr class_ref;

		public static IValueDecryptorGenerator? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IValueDecryptorGenerator> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. It rejects a handle whose object does not implement
		/// the Java interface, naming the managed wrapper type in the message. Otherwise it returns
		/// a new local reference, so the base owns a reference that is separate from the caller's.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new global::System.ArgumentException ("Unable to convert instance of type '" + global::Java.Lang.Object.GetObject<Java.Lang.Object> (handle, JniHandleOwnership.DoNotTransfer)!.GetType ().FullName + "' to interface type 'org.spongycastle.cert.crmf.ValueDecryptorGenerator'. The type passed in must derive from or implement 'org.spongycastle.cert.crmf.ValueDecryptorGenerator'.");
			return JNIEnv.NewLocalRef (handle);
		}

		/// <summary>
		/// Frees the class global reference before the base disposes the object. Zeroing it stops a
		/// second Dispose from deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The transfer argument is not applied, because the base always takes the fresh local
		/// reference from Validate. The body gets the object's class as a local reference, promotes
		/// it to a global one that outlives this call, and then drops the local one.
		/// </summary>
		public IValueDecryptorGeneratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), JniHandleOwnership.TransferLocalRef)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Java enters here to call getValueDecryptor on a managed implementation. JNI owns the
		/// incoming local references, so each one is wrapped with DoNotTransfer. The Java byte
		/// array becomes a managed byte[], and the result goes back as its handle without giving up
		/// ownership.
		/// </summary>
		static IntPtr IValueDecryptorGeneratorInvoker_GetValueDecryptor (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Spongycastle.Cert.Crmf.IValueDecryptorGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.IValueDecryptorGenerator> (native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.GetValueDecryptor (p0, p1, p2);
			return global::Java.Lang.Object.GetHandle (__ret, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Cached delegate for the marshal method above. It is created once, so the same delegate
		/// stays referenced while Java can call it.
		/// </summary>
		static Delegate? cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name from the Register attribute. It wraps the marshal method in the PPLLL_L
		/// shape: environment, target, three references and a reference result.
		/// </summary>
		static Delegate GetGetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) IValueDecryptorGeneratorInvoker_GetValueDecryptor);
			return cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/interface[@name='ValueDecryptorGenerator']/method[@name='getValueDecryptor' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("getValueDecryptor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/InputDecryptor;", "GetGetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler:Org.Spongycastle.Cert.Crmf.IValueDecryptorGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		public unsafe global::Org.Spongycastle.Operator.IInputDecryptor GetValueDecryptor (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2)
		{
			if (id_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == IntPtr.Zero)
				id_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNIEnv.GetMethodID (class_ref, "getValueDecryptor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/InputDecryptor;");
			// Creates a Java byte array as a local reference from p2. The finally block deletes it
			// whether the call returns or throws.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				// Three JNI argument slots on the stack, in the Java signature order: both
				// AlgorithmIdentifier objects first, then the array.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				var __rm = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it. The null-forgiving mark only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptor> (__rm, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}
