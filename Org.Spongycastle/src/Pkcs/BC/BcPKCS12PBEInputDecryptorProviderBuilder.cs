/*
 * Wraps a Java builder that turns a password into an input decryptor provider. Build copies the
 * password into a Java char array, calls the Java build method through the shared _members lookup,
 * wraps the result and copies the array back. n_Build_arrayC handles the opposite direction for a
 * C# subclass that overrides Build, with its delegate created once and cached in cb_build_arrayC.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.BC {
	/// <java-name>
	/// org/spongycastle/pkcs/bc/BcPKCS12PBEInputDecryptorProviderBuilder
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/bc/BcPKCS12PBEInputDecryptorProviderBuilder", DoNotGenerateAcw=true)]
	public partial class BcPKCS12PBEInputDecryptorProviderBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Shared class and method-ID lookup for this Java class, keyed by the __id string of
		/// build.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/bc/BcPKCS12PBEInputDecryptorProviderBuilder", typeof (BcPKCS12PBEInputDecryptorProviderBuilder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Declared Java class and managed type, which the runtime compares with an instance's
		/// actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference when the runtime surfaces such an object in C#.
		/// </summary>
		protected BcPKCS12PBEInputDecryptorProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_build_arrayC;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12PBEInputDecryptorProviderBuilder']/constructor[@name='BcPKCS12PBEInputDecryptorProviderBuilder' and count(parameter)=0]"
		[Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BcPKCS12PBEInputDecryptorProviderBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero when a Java object is already attached to this instance; then nothing is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object, attaches its handle, then runs the no-argument Java
			// constructor, in that order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Connector from build's Register attribute; it builds the delegate only while
		/// cb_build_arrayC is null.
		/// </summary>
		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// Java-to-C# path: the Java char array is copied into a managed array for the override and
		/// copied back afterwards, so edits made in C# reach Java; a null array skips the
		/// copy-back.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEInputDecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEInputDecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Char[] password = (global::System.Char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (global::System.Char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (password));
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12PBEInputDecryptorProviderBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[Register ("build", "([C)Lorg/spongycastle/operator/InputDecryptorProvider;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IInputDecryptorProvider Build (char[] password)
		{
			// Java receives a fresh copy of the password characters, not the caller's array.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				const string __id = "build.([C)Lorg/spongycastle/operator/InputDecryptorProvider;";
		
				// The returned local reference is taken over by GetObject and wrapped as
				// IInputDecryptorProvider; a Java null yields null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when build throws, so changes Java made to its copy reach password and
				// the local reference is always released; nothing happens for a null password.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}
		
	}
}
