/*
 * Wraps a Java ASN.1 restriction object so managed code can build one from a string, obtain one
 * from an arbitrary object, and read it back as a directory string or an ASN.1 primitive. Each
 * call marshals its arguments into JNI values, runs the Java member through the shared
 * peer-members table, and wraps the returned local reference as a managed object. The static
 * callback delegates and the n_ methods carry calls the other way, from Java into managed
 * overrides of the two virtual methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.Isismtt.X509 {
	/// <remarks>
	/// <para>See the required <code>import</code>: <c>org.spongycastle.asn1.isismtt.x509.Restriction</c></para>
	/// </remarks>
	[global::Android.Runtime.Register ("org/spongycastle/asn1/isismtt/x509/Restriction", DoNotGenerateAcw=true)]
	public class Restriction : global::Org.Spongycastle.Asn1.ASN1Object {
		/// <summary>
		/// Callback delegates for calls from Java into managed code, each created on first request
		/// by its handler method and reused afterwards.
		/// </summary>
		static Delegate cb_getRestriction;
		static Delegate cb_toASN1Primitive;
		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.isismtt.x509']/class[@name='Restriction']"
		protected Restriction (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.isismtt.x509']/class[@name='Restriction']/constructor[@name='Restriction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Restriction (string? restriction)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: one String argument and a void return.
			const string __id = "(Ljava/lang/String;)V";

			// A nonzero handle means a Java instance is already bound to this object, so no second
			// one is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Makes a Java string local reference, which the finally block deletes even if
			// construction throws.
			global::System.IntPtr native_restriction = global::Android.Runtime.JNIEnv.NewString (restriction);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_restriction);
				// Passes the runtime type rather than this class, so a managed subclass is created
				// against its own Java peer type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes ownership of the new local reference and keeps the instance
				// alive through its own handle.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after the handle is set, so the instance is
				// already bound when the constructor runs.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_restriction);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.isismtt.x509']/class[@name='Restriction']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getInstance", "(Ljava/lang/Object;)Lorg/spongycastle/asn1/isismtt/x509/Restriction;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.Isismtt.X509.Restriction? GetInstance (global::Java.Lang.Object obj)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null argument becomes a zero handle, which Java receives as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Ljava/lang/Object;)Lorg/spongycastle/asn1/isismtt/x509/Restriction;", __args);
			// A zero result handle produces null, which is why the return type is nullable.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Isismtt.X509.Restriction> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The handler name is given in the Register attribute on GetRestriction, so it is
		/// registered together with that method.
		/// </summary>
		static Delegate GetGetRestrictionHandler ()
		{
			if (cb_getRestriction == null)
				cb_getRestriction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRestriction);
			return cb_getRestriction;
		}

		/// <summary>
		/// Called from Java: it finds the managed wrapper for the Java object without taking its
		/// reference, calls the virtual method so a managed override answers, and returns the
		/// result as a fresh local JNI handle.
		/// </summary>
		static IntPtr n_GetRestriction (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Asn1.Isismtt.X509.Restriction __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Isismtt.X509.Restriction> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetRestriction ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.isismtt.x509']/class[@name='Restriction']/method[@name='getRestriction' and count(parameter)=0]"
		[Register ("getRestriction", "()Lorg/spongycastle/asn1/x500/DirectoryString;", "GetGetRestrictionHandler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.X500.DirectoryString? GetRestriction ()
		{
			const string __id = "getRestriction.()Lorg/spongycastle/asn1/x500/DirectoryString;";
			// Calls through virtual dispatch, so an override on the Java side is honoured; null
			// means no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.DirectoryString> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same lazy caching as the getRestriction handler, for the toASN1Primitive callback.
		/// </summary>
		static Delegate GetToASN1PrimitiveHandler ()
		{
			if (cb_toASN1Primitive == null)
				cb_toASN1Primitive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToASN1Primitive);
			return cb_toASN1Primitive;
		}

		static IntPtr n_ToASN1Primitive (IntPtr jnienv, IntPtr native__this)
		{
			// Same route as n_GetRestriction: wrap the Java object without owning it, then
			// dispatch virtually.
			global::Org.Spongycastle.Asn1.Isismtt.X509.Restriction __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Isismtt.X509.Restriction> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Primitive ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.isismtt.x509']/class[@name='Restriction']/method[@name='toASN1Primitive' and count(parameter)=0]"
		[Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler")]
		public override unsafe global::Org.Spongycastle.Asn1.ASN1Primitive? ToASN1Primitive ()
		{
			const string __id = "toASN1Primitive.()Lorg/spongycastle/asn1/ASN1Primitive;";
			// Calls the Java method virtually and wraps its local reference, with a zero handle
			// again giving null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// One member table per class, keyed by the Java class name; every constructor and method
		/// lookup above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/isismtt/x509/Restriction", typeof (Restriction));
		/// <summary>
		/// The Java class reference held by the member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this names the class and managed type at which virtual
		/// dispatch stops.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
