/*
 * Wraps a Java selector for attribute certificate holders so that managed code can read its
 * criteria and test objects against it over JNI. Each property getter, Clone and Match calls the
 * Java method named by a "name.signature" id on this instance through the shared _members table.
 * Each then wraps the returned local reference as a managed object that takes it over. In the
 * other direction, the static n_ methods are what Java calls when a managed subclass overrides a
 * registered member: they rebuild the managed peer from its handle, call the virtual member and
 * return a local reference. The Get...Handler methods create those callback delegates on first
 * request and cache them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Selector
{
	/// <summary>
	/// Binds this type to the Java class of the same path; DoNotGenerateAcw=true means no Java
	/// wrapper class is produced for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/cert/selector/X509AttributeCertificateHolderSelector", DoNotGenerateAcw=true)]
	public class X509AttributeCertificateHolderSelector : global::Java.Lang.Object, global::Org.Spongycastle.Util.ISelector, global::Java.Lang.ICloneable /* scope: __legacy__ */ {

		/// <summary>
		/// Caches class and method lookups for the Java class named here; every Java call in this
		/// type goes through it, so the name must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/selector/X509AttributeCertificateHolderSelector", typeof (X509AttributeCertificateHolderSelector));

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']"
		internal static new IntPtr class_ref {
			// Raw JNI handle of the Java class, read from the peer member table; "new" hides the
			// base member of the same name.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's member table makes base-class calls resolve methods against the
		/// selector class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type that this binding
		/// level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (X509AttributeCertificateHolderSelector); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected X509AttributeCertificateHolderSelector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Callback delegates, one per overridable getter, stay null until the matching
		/// Get...Handler first runs, and are reused after that.
		/// </summary>
		static Delegate cb_getAttributeCert;
		static Delegate cb_getAttributeCertificateValid;
		static Delegate cb_getHolder;
		static Delegate cb_getIssuer;
		static Delegate cb_getSerialNumber;
		static Delegate cb_getTargetGroups;
		static Delegate cb_getTargetNames;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the handler name in the Register attribute on
		/// AttributeCert; it wraps n_GetAttributeCert so that it can serve as the native body of
		/// getAttributeCert.
		/// </summary>
		static Delegate GetGetAttributeCertHandler ()
		{
			if (cb_getAttributeCert == null)
				cb_getAttributeCert = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributeCert);
			return cb_getAttributeCert;
		}

		/// <summary>
		/// Java passes its environment pointer and the receiver; DoNotTransfer leaves the receiver
		/// reference with Java, while the property value goes back as a new local reference that
		/// Java then owns.
		/// </summary>
		static IntPtr n_GetAttributeCert (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AttributeCert);
		}
#pragma warning restore 0169

		static Delegate GetGetAttributeCertificateValidHandler ()
		{
			if (cb_getAttributeCertificateValid == null)
				cb_getAttributeCertificateValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributeCertificateValid);
			return cb_getAttributeCertificateValid;
		}

		/// <summary>
		/// Same pattern as n_GetAttributeCert, but it returns the java.util.Date from
		/// AttributeCertificateValid.
		/// </summary>
		static IntPtr n_GetAttributeCertificateValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AttributeCertificateValid);
		}
#pragma warning restore 0169

		static Delegate GetGetHolderHandler ()
		{
			if (cb_getHolder == null)
				cb_getHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHolder);
			return cb_getHolder;
		}

		/// <summary>
		/// Hands Java the managed Holder value as a new local reference.
		/// </summary>
		static IntPtr n_GetHolder (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Holder);
		}
#pragma warning restore 0169

		static Delegate GetGetIssuerHandler ()
		{
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssuer);
			return cb_getIssuer;
		}

		/// <summary>
		/// Hands Java the managed Issuer value as a new local reference.
		/// </summary>
		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Issuer);
		}
#pragma warning restore 0169

		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		/// <summary>
		/// Hands Java the managed SerialNumber value as a new local reference.
		/// </summary>
		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SerialNumber);
		}
#pragma warning restore 0169

		static Delegate GetGetTargetGroupsHandler ()
		{
			if (cb_getTargetGroups == null)
				cb_getTargetGroups = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetGroups);
			return cb_getTargetGroups;
		}

		/// <summary>
		/// Unlike the single-object callbacks, the ICollection result is converted with
		/// JavaCollection.ToLocalJniHandle, so that Java receives a java.util.Collection reference.
		/// </summary>
		static IntPtr n_GetTargetGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection.ToLocalJniHandle (__this.TargetGroups);
		}
#pragma warning restore 0169

		static Delegate GetGetTargetNamesHandler ()
		{
			if (cb_getTargetNames == null)
				cb_getTargetNames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetNames);
			return cb_getTargetNames;
		}

		/// <summary>
		/// Converts TargetNames the same way as TargetGroups, through JavaCollection.
		/// </summary>
		static IntPtr n_GetTargetNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection.ToLocalJniHandle (__this.TargetNames);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Cert.X509AttributeCertificateHolder AttributeCert {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getAttributeCert' and count(parameter)=0]"
			[Register ("getAttributeCert", "()Lorg/spongycastle/cert/X509AttributeCertificateHolder;", "GetGetAttributeCertHandler")]
			get {
				// The id joins the Java method name to its JNI signature, so it must match the
				// Java declaration exactly or the method lookup fails when the getter runs.
				const string __id = "getAttributeCert.()Lorg/spongycastle/cert/X509AttributeCertificateHolder;";
				// TransferLocalRef gives the returned local reference to the new wrapper, which
				// becomes responsible for releasing it.
				return Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Java.Util.Date AttributeCertificateValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getAttributeCertificateValid' and count(parameter)=0]"
			[Register ("getAttributeCertificateValid", "()Ljava/util/Date;", "GetGetAttributeCertificateValidHandler")]
			get {
				const string __id = "getAttributeCertificateValid.()Ljava/util/Date;";
				// The Date comes back as a Java object wrapper, not as a .NET DateTime.
				return Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Org.Spongycastle.Cert.AttributeCertificateHolder Holder {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getHolder' and count(parameter)=0]"
			[Register ("getHolder", "()Lorg/spongycastle/cert/AttributeCertificateHolder;", "GetGetHolderHandler")]
			get {
				const string __id = "getHolder.()Lorg/spongycastle/cert/AttributeCertificateHolder;";
				// Returns the holder criterion by calling getHolder on the Java instance.
				return Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.AttributeCertificateHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Org.Spongycastle.Cert.AttributeCertificateIssuer Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Lorg/spongycastle/cert/AttributeCertificateIssuer;", "GetGetIssuerHandler")]
			get {
				const string __id = "getIssuer.()Lorg/spongycastle/cert/AttributeCertificateIssuer;";
				// Returns the issuer criterion by calling getIssuer on the Java instance.
				return Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.AttributeCertificateIssuer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Java.Math.BigInteger SerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getSerialNumber' and count(parameter)=0]"
			[Register ("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/math/BigInteger;";
				// The serial number stays a Java BigInteger wrapper; it is not converted to a .NET
				// numeric type.
				return Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::System.Collections.ICollection TargetGroups {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getTargetGroups' and count(parameter)=0]"
			[Register ("getTargetGroups", "()Ljava/util/Collection;", "GetGetTargetGroupsHandler")]
			get {
				const string __id = "getTargetGroups.()Ljava/util/Collection;";
				// JavaCollection.FromJniHandle wraps the Java collection as a non-generic
				// ICollection, so its element types are not checked when it is read.
				return global::Android.Runtime.JavaCollection.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::System.Collections.ICollection TargetNames {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='getTargetNames' and count(parameter)=0]"
			[Register ("getTargetNames", "()Ljava/util/Collection;", "GetGetTargetNamesHandler")]
			get {
				const string __id = "getTargetNames.()Ljava/util/Collection;";
				// Same conversion as TargetGroups, applied to the names collection.
				return global::Android.Runtime.JavaCollection.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for clone; it stays null until GetCloneHandler first runs.
		/// </summary>
		static Delegate cb_clone;
#pragma warning disable 0169
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Lets Java reach a managed override of Clone; the result goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
		public virtual unsafe global::Java.Lang.Object Clone ()
		{
			// The result is typed as Java.Lang.Object to match the Java signature, which returns
			// java/lang/Object; callers cast it to use it as a selector.
			const string __id = "clone.()Ljava/lang/Object;";
			return Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for match; its delegate type adds a third IntPtr for the
		/// argument and returns bool.
		/// </summary>
		static Delegate cb_match_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetMatch_Ljava_lang_Object_Handler ()
		{
			if (cb_match_Ljava_lang_Object_ == null)
				cb_match_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Match_Ljava_lang_Object_);
			return cb_match_Ljava_lang_Object_;
		}

		/// <summary>
		/// Both the receiver and the argument are borrowed with DoNotTransfer, because Java keeps
		/// ownership of references it passes into a native call; the bool result is returned as is.
		/// </summary>
		static bool n_Match_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Selector.X509AttributeCertificateHolderSelector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Match (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.selector']/class[@name='X509AttributeCertificateHolderSelector']/method[@name='match' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("match", "(Ljava/lang/Object;)Z", "GetMatch_Ljava_lang_Object_Handler")]
		public virtual unsafe bool Match (global::Java.Lang.Object obj)
		{
			const string __id = "match.(Ljava/lang/Object;)Z";
			// One argument slot lives on the stack for the duration of the call; stackalloc is
			// what needs the unsafe context here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null obj is passed as a zero handle, which JNI treats as a Java null; any other
			// object passes its existing handle, and no new reference is created.
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// The virtual call runs the Java match, or a Java override of it, and returns its
			// boolean directly.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
