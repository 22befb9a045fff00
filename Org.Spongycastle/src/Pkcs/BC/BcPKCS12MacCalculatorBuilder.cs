/*
 * Wraps a Java builder that takes a password and returns a MAC calculator, and reports the digest
 * algorithm it uses. Each C# member calls the Java method of the same name through _members with a
 * name-and-signature key. Each static n_ method handles the reverse direction for a C# subclass
 * that overrides the member, with its delegate cached in a cb_ field. SetIterationCount returns a
 * builder wrapper, so settings can be chained before Build. Passwords cross the boundary as copied
 * char arrays and are written back after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.BC {
	/// <java-name>
	/// org/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilder
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilder", DoNotGenerateAcw=true)]
	public partial class BcPKCS12MacCalculatorBuilder : global::Java.Lang.Object, global::Org.Spongycastle.Pkcs.BC.IPKCS12MacCalculatorBuilder {
		/// <summary>
		/// Shared lookup for the Java class and its method IDs, keyed by the __id strings; every
		/// instance uses it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilder", typeof (BcPKCS12MacCalculatorBuilder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper is declared for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the runtime uses it when a Java object of this class
		/// is handed to C#.
		/// </summary>
		protected BcPKCS12MacCalculatorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One cached delegate per overridable Java method, filled in on first use by the matching
		/// Get...Handler.
		/// </summary>
		static Delegate cb_getDigestAlgorithmIdentifier;
		
		static Delegate cb_build_arrayC;
		
		static Delegate cb_setIterationCount_I;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12MacCalculatorBuilder']/constructor[@name='BcPKCS12MacCalculatorBuilder' and count(parameter)=0]"
		[Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BcPKCS12MacCalculatorBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero when a Java object is already tied to this instance; nothing more is created
			// then.
			if (Handle != IntPtr.Zero)
				return;

			// A null argument array matches the "()V" signature; the handle is set between the two
			// steps, so the Java constructor runs on an object already bound to this instance.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetGetDigestAlgorithmIdentifierHandler ()
		{
			if (cb_getDigestAlgorithmIdentifier == null)
				cb_getDigestAlgorithmIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDigestAlgorithmIdentifier);
			return cb_getDigestAlgorithmIdentifier;
		}

		/// <summary>
		/// Java-to-C# path: it looks up the managed peer without taking ownership of the JVM's
		/// reference and returns the property value as a new local reference.
		/// </summary>
		static IntPtr n_GetDigestAlgorithmIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DigestAlgorithmIdentifier);
		}

		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier DigestAlgorithmIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12MacCalculatorBuilder']/method[@name='getDigestAlgorithmIdentifier' and count(parameter)=0]"
			[Register ("getDigestAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetDigestAlgorithmIdentifierHandler")]
			get {
				const string __id = "getDigestAlgorithmIdentifier.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
		
				// A Java null comes back as null; otherwise GetObject takes over the local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// Java-to-C# path for build: the password is copied into a managed array and passed to the
		/// override, then copied back so that changes made in C#, such as clearing it, reach the
		/// Java array.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Char[] password = (global::System.Char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (global::System.Char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (password));
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12MacCalculatorBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[Register ("build", "([C)Lorg/spongycastle/operator/MacCalculator;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IMacCalculator Build (char[] password)
		{
			// Copies the characters into a new Java char array, so Java works on a copy, not on
			// the caller's array.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				const string __id = "build.([C)Lorg/spongycastle/operator/MacCalculator;";
		
				// Wraps the Java MacCalculator as an IMacCalculator; a Java null gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IMacCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not build throws: whatever Java wrote into its copy is copied
				// back into password, then the local reference is freed. A null password skips
				// both.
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
		/// Java-to-C# path for setIterationCount; the int arrives by value and needs no conversion.
		/// </summary>
		static IntPtr n_SetIterationCount_I (IntPtr jnienv, IntPtr native__this, int iterationCount)
		{
			global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIterationCount (iterationCount));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS12MacCalculatorBuilder']/method[@name='setIterationCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIterationCount", "(I)Lorg/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilder;", "GetSetIterationCount_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder SetIterationCount (int iterationCount)
		{
			// The int is passed as is, e.g. SetIterationCount(2048) puts 2048 in the single slot;
			// the returned builder wrapper lets calls be chained, as in
			// SetIterationCount(2048).Build(pwd).
			const string __id = "setIterationCount.(I)Lorg/spongycastle/pkcs/bc/BcPKCS12MacCalculatorBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (iterationCount);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.BC.BcPKCS12MacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
	}
}
