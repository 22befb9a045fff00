/*
 * Wraps a Java builder that turns a password into an output encryptor, with an iteration count
 * that can be set first. Build and SetIterationCount each call the Java method of the same name
 * through the shared _members lookup, keyed by name and signature. The static n_ methods, reached
 * through the Get...Handler connectors and their cached cb_ delegates, route Java calls to a C#
 * subclass that overrides these members. Passwords are copied into Java arrays and copied back
 * after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.BC {
	/// <java-name>
	/// org/spongycastle/pkcs/bc/BcPKCS12PBEOutputEncryptorBuilder
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/bc/BcPKCS12PBEOutputEncryptorBuilder", DoNotGenerateAcw=true)]
	public partial class BcPKCS12PBEOutputEncryptorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup for the Java class and the method IDs of build and setIterationCount.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/bc/BcPKCS12PBEOutputEncryptorBuilder", typeof (BcPKCS12PBEOutputEncryptorBuilder));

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
		/// Wraps an existing Java reference; transfer decides whether this wrapper owns or only
		/// borrows it.
		/// </summary>
		protected BcPKCS12PBEOutputEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegates for Java-to-C# callbacks, each created on the first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_build_arrayC;
		
		static Delegate cb_setIterationCount_I;

		/// <summary>
		/// Connector named in build's Register attribute; it returns the cached delegate for
		/// n_Build_arrayC.
		/// </summary>
		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// Java-to-C# path for build: it copies the Java password into a managed array, calls the
		/// override, then copies any changes back; a null Java array stays null and skips the copy.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEOutputEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Char[] password = (global::System.Char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (global::System.Char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (password));
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12PBEOutputEncryptorBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[Register ("build", "([C)Lorg/spongycastle/operator/OutputEncryptor;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IOutputEncryptor Build (char[] password)
		{
			// Copies the password into a new Java char array, the single argument of build.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				const string __id = "build.([C)Lorg/spongycastle/operator/OutputEncryptor;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java result as IOutputEncryptor, taking over its local reference; a
				// Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws: it copies the Java array back into
				// password, then frees the local reference; a null password skips both.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		static Delegate GetSetIterationCount_IHandler ()
		{
			if (cb_setIterationCount_I == null)
				cb_setIterationCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIterationCount_I);
			return cb_setIterationCount_I;
		}

		/// <summary>
		/// Java-to-C# path for setIterationCount; the count arrives as a plain int and the returned
		/// builder goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetIterationCount_I (IntPtr jnienv, IntPtr native__this, int iterationCount)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEOutputEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIterationCount (iterationCount));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12PBEOutputEncryptorBuilder']/method[@name='setIterationCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIterationCount", "(I)Lorg/spongycastle/pkcs/bc/BcPKCS12PBEOutputEncryptorBuilder;", "GetSetIterationCount_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEOutputEncryptorBuilder SetIterationCount (int iterationCount)
		{
			// The count goes in the single slot unchanged, e.g. 1000 is passed as 1000; the
			// returned builder wrapper allows chaining such as SetIterationCount(1000).Build(pwd).
			const string __id = "setIterationCount.(I)Lorg/spongycastle/pkcs/bc/BcPKCS12PBEOutputEncryptorBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (iterationCount);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12PBEOutputEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
	}
}
