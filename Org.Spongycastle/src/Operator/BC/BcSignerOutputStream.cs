/*
 * Wraps the Java output stream org/spongycastle/operator/bc/BcSignerOutputStream, so C# can push
 * single bytes into it through Write and Java's own write calls can reach a managed override
 * through the n_Write_I callback. Instances come from wrapping an existing Java object through the
 * handle constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcSignerOutputStream']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcSignerOutputStream", DoNotGenerateAcw=true)]
	public class BcSignerOutputStream : global::Java.IO.OutputStream {

		/// <summary>
		/// JNI table for this class; write.(I)V is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcSignerOutputStream", typeof (BcSignerOutputStream));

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

		protected BcSignerOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_write_I;
#pragma warning disable 0169
		static Delegate GetWrite_IHandler ()
		{
			// Creates the marshalling delegate once and keeps it for later lookups.
			if (cb_write_I == null)
				cb_write_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Write_I);
			return cb_write_I;
		}

		static void n_Write_I (IntPtr jnienv, IntPtr native__this, int b)
		{
			global::Org.Spongycastle.Operator.BC.BcSignerOutputStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSignerOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual Write, so a subclass override receives Java's call.
			__this.Write (b);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcSignerOutputStream']/method[@name='write' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("write", "(I)V", "GetWrite_IHandler")]
		public override unsafe void Write (int b)
		{
			const string __id = "write.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed as a Java int; under the OutputStream contract only the low 8 bits are
				// written, so 0x1FF writes the byte 0xFF.
				__args [0] = new JniArgumentValue (b);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
