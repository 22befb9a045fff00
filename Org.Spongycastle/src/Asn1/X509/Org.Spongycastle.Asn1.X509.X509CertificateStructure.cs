/*
 * Exposes the Java class org/spongycastle/asn1/x509/X509CertificateStructure to C# by forwarding
 * each member across JNI. Construction, the getters, both GetInstance overloads and
 * ToASN1Primitive all go through one shared member table, _members, which resolves Java method and
 * field IDs from the "name.signature" keys in the __id strings. Outgoing calls use InstanceMethods
 * or StaticMethods, and their results come back as local references that GetObject wraps and takes
 * over. The reverse path runs when Java calls one of these getters on an object backed by a
 * managed subclass: the runtime asks the Get...Handler named in a Register attribute for a cached
 * delegate, and the matching n_ method finds the managed object and reads its virtual member.
 * InterfaceConsts reads Java static fields through the same table on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.X509 {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/X509CertificateStructure", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class X509CertificateStructure : global::Org.Spongycastle.Asn1.ASN1Object {
		/// <summary>
		/// Single member table for the whole class, used by the instance members, the static
		/// GetInstance calls and the InterfaceConsts field reads alike. It caches the Java class
		/// reference and the method and field IDs, keyed by the __id strings, so each JNI lookup is
		/// paid once. The Java class name here must match the one in the Register attribute. The
		/// typeof argument lets the table tell an exact X509CertificateStructure instance, which
		/// can dispatch virtually, from a managed subclass, which must reach the Java
		/// implementation non-virtually.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/x509/X509CertificateStructure", typeof (X509CertificateStructure));

		/// <summary>
		/// Raw JNI class handle for X509CertificateStructure, for other code in this assembly that
		/// needs the Java class itself. It is borrowed from _members, so callers must not delete it
		/// or keep it past the life of the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Reads straight through to the peer type cached in _members, so every caller sees
				// the same jclass without a new lookup.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base ASN1Object machinery this class's member table instead of the base one,
		/// so calls routed through the base use the Java class and method IDs of
		/// X509CertificateStructure.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table; all instances share it and it carries no per-object state.
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this class's Java class and managed type to the
		/// base Java.Lang.Object, which compares them with an instance's actual type when choosing
		/// between virtual and non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			// Taken from _members so it always names the same Java class as the rest of this
			// wrapper.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed half of the ThresholdClass pair; both come from _members so the two always
		/// describe the same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof argument given to _members, so this stays
			// X509CertificateStructure even for subclass instances.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor used when a Java reference already exists, for example one returned
		/// through GetObject or passed in from Java. transfer decides whether this wrapper takes
		/// over and later releases the reference or only borrows it; no Java constructor runs on
		/// this path.
		/// </summary>
		protected X509CertificateStructure (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/constructor[@name='X509CertificateStructure' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1Sequence']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1Sequence;)V", "")]
		public unsafe X509CertificateStructure (global::Org.Spongycastle.Asn1.ASN1Sequence seq) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the runtime builds this object for a Java instance
			// that was created first; returning here keeps a second Java object from being
			// allocated and constructed for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor that takes one ASN1Sequence and returns void;
			// StartCreateInstance and FinishCreateInstance both look the constructor up with it,
			// so the two calls must share this exact string.
			const string __id = "(Lorg/spongycastle/asn1/ASN1Sequence;)V";
			try {
				// One argument slot on the stack, matching the single parameter in the signature;
				// it needs no cleanup and lives only for the duration of this constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null seq is passed as a JNI null reference instead of raising an error here,
				// so whatever the Java constructor does with null is what the caller sees. The
				// cast to Java.Lang.Object is how the code reaches Handle.
				__args [0] = new JniArgumentValue ((seq == null) ? IntPtr.Zero : ((global::Java.Lang.Object) seq).Handle);
				// Passing the runtime type instead of typeof(X509CertificateStructure) lets a
				// managed subclass allocate the Java type registered for that subclass, so Java
				// calls to overridden getters come back to the managed overrides. This step only
				// allocates; the Java constructor has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Attaches the new local reference to this wrapper, which takes it over. It must
				// come before FinishCreateInstance so that any overridden method Java calls during
				// construction can already find this managed object through its handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object with the same argument array;
				// a Java exception thrown by that constructor surfaces here, after the handle has
				// been set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for getEndDate, null until the runtime first asks for it
		/// through GetGetEndDateHandler. Holding it in a static field keeps the delegate reachable
		/// for as long as native code may call it.
		/// </summary>
		static Delegate cb_getEndDate;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getEndDate' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.Time EndDate {
			// The three strings give the Java method name, its JNI signature and the name of the
			// handler the runtime calls when a managed subclass overrides this getter; renaming
			// GetGetEndDateHandler without changing the third string breaks that override path.
			[Register ("getEndDate", "()Lorg/spongycastle/asn1/x509/Time;", "GetGetEndDateHandler")]
			get {
				// Lookup key made of the method name, a dot, then the JNI signature; the return
				// type in the signature must match the Java declaration exactly or the method ID
				// lookup fails on the first read.
				const string __id = "getEndDate.()Lorg/spongycastle/asn1/x509/Time;";
				try {
					// Calls Java getEndDate with no arguments. For an instance whose type is
					// exactly X509CertificateStructure the call dispatches virtually; for a
					// managed subclass it calls the Java implementation non-virtually, so an
					// override that reads base.EndDate reaches Java instead of looping back into
					// itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned local reference as a Time and takes ownership of it, so
					// the reference is released here; a null from Java comes back as null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Time> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector the runtime finds by the name in the Register attribute. The first call wraps
		/// n_GetEndDate with JNINativeWrapper, which carries managed exceptions back across the JNI
		/// boundary; later calls return the same delegate.
		/// </summary>
		static Delegate GetGetEndDateHandler ()
		{
			// The null check makes creation lazy, so classes whose getters are never overridden
			// from managed code never build this delegate.
			if (cb_getEndDate == null)
				cb_getEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndDate);
			// Returns the cached instance, so native code keeps calling one delegate object for
			// the whole process.
			return cb_getEndDate;
		}

		/// <summary>
		/// Entry point Java calls when getEndDate runs on a Java object that belongs to a managed
		/// subclass; jnienv is the calling thread's JNI environment and native__this is the Java
		/// object being called.
		/// </summary>
		static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed object for native__this. DoNotTransfer is used because
			// the reference belongs to the JNI call frame and must not be released by the wrapper.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the subclass override; ToLocalJniHandle then gives
			// Java a fresh local reference to own, or a null handle when the override returns
			// null.
			return JNIEnv.ToLocalJniHandle (__this.EndDate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily filled connector delegate for getIssuer, held in a static field for the same
		/// reachability reason as cb_getEndDate.
		/// </summary>
		static Delegate cb_getIssuer;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getIssuer' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Issuer {
			// Links the Java signature getIssuer()X500Name to GetGetIssuerHandler; the handler
			// name is what ties a Java-side call to n_GetIssuer when a managed subclass overrides
			// Issuer.
			[Register ("getIssuer", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetIssuerHandler")]
			get {
				// Issuer and Subject share the X500Name return descriptor and differ only in
				// method name, which is what keeps their cached method IDs apart.
				const string __id = "getIssuer.()Lorg/spongycastle/asn1/x500/X500Name;";
				try {
					// Same dispatch rule as EndDate: a virtual call for an exact
					// X509CertificateStructure instance, a non-virtual call to the Java
					// implementation for a managed subclass.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as an X500Name from the org.spongycastle.asn1.x500 package
					// rather than an x509 type; the local reference is consumed here and a null
					// result stays null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the getIssuer connector once and keeps returning it; the Func shape of
		/// environment, object and IntPtr result must agree with the parameters and return type of
		/// n_GetIssuer.
		/// </summary>
		static Delegate GetGetIssuerHandler ()
		{
			// Left null until a Java-side call to an overridden Issuer first needs it.
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssuer);
			// Same delegate on every request, which keeps it reachable for native callers.
			return cb_getIssuer;
		}

		/// <summary>
		/// Called from Java for getIssuer on managed-subclass instances; it follows n_GetEndDate
		/// step for step with a different property.
		/// </summary>
		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference, so DoNotTransfer leaves its lifetime with the JNI frame.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed Issuer property, override included, and turns the X500Name back
			// into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Issuer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getSerialNumber; it stays null until the first Java-side call into a
		/// managed override needs it.
		/// </summary>
		static Delegate cb_getSerialNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getSerialNumber' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.ASN1Integer SerialNumber {
			// Maps the managed SerialNumber getter to Java getSerialNumber returning ASN1Integer
			// and names GetGetSerialNumberHandler as its connector.
			[Register ("getSerialNumber", "()Lorg/spongycastle/asn1/ASN1Integer;", "GetGetSerialNumberHandler")]
			get {
				// Key combining method name and signature; ASN1Integer lives in
				// org.spongycastle.asn1, so its descriptor has no x509 segment.
				const string __id = "getSerialNumber.()Lorg/spongycastle/asn1/ASN1Integer;";
				try {
					// No argument array is needed for a parameterless getter, hence the null; the
					// virtual or non-virtual choice is the same as for the other getters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over the local reference and yields an ASN1Integer wrapper, or null
					// when Java returns null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy connector creation for SerialNumber; each getter has its own static field, so
		/// building one connector never affects another.
		/// </summary>
		static Delegate GetGetSerialNumberHandler ()
		{
			// Created only on first request; the cast fixes which overload of CreateDelegate is
			// used and the delegate's shape.
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialNumber);
			// Returns the stored delegate so later registrations reuse it.
			return cb_getSerialNumber;
		}

		/// <summary>
		/// Java-to-managed bridge for getSerialNumber on objects whose class is a managed subclass.
		/// </summary>
		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of the caller's reference.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the object the managed getter produced; Java
			// releases it, not this code.
			return JNIEnv.ToLocalJniHandle (__this.SerialNumber);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getSignature, filled on demand by GetGetSignatureHandler.
		/// </summary>
		static Delegate cb_getSignature;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getSignature' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.DERBitString Signature {
			// Java getSignature returns a DERBitString; the Register entry records that signature
			// and the connector name GetGetSignatureHandler.
			[Register ("getSignature", "()Lorg/spongycastle/asn1/DERBitString;", "GetGetSignatureHandler")]
			get {
				// Method-plus-signature key used to look up, and then reuse, the method ID for
				// getSignature.
				const string __id = "getSignature.()Lorg/spongycastle/asn1/DERBitString;";
				try {
					// Invoked with no arguments; for managed subclasses the non-virtual path keeps
					// base.Signature from recursing into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The DERBitString wrapper is built from, and owns, the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.DERBitString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the getSignature connector on first request and returns the cached instance
		/// afterwards.
		/// </summary>
		static Delegate GetGetSignatureHandler ()
		{
			// Null only before the first request; after that the field is never cleared.
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignature);
			// Hands back the delegate that wraps n_GetSignature.
			return cb_getSignature;
		}

		/// <summary>
		/// Called by Java when getSignature must be answered by a managed override.
		/// </summary>
		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed JNI reference to the Java object being called.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed Signature property and hands Java a fresh local reference, or a
			// null handle if the property returns null.
			return JNIEnv.ToLocalJniHandle (__this.Signature);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getSignatureAlgorithm.
		/// </summary>
		static Delegate cb_getSignatureAlgorithm;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getSignatureAlgorithm' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier SignatureAlgorithm {
			// Binds SignatureAlgorithm to Java getSignatureAlgorithm returning
			// AlgorithmIdentifier; it is separate from Signature despite the shared prefix because
			// the key holds the full method name.
			[Register ("getSignatureAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetSignatureAlgorithmHandler")]
			get {
				// The AlgorithmIdentifier descriptor sits in the x509 package, unlike the
				// DERBitString one used by Signature.
				const string __id = "getSignatureAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
				try {
					// Parameterless virtual call with the usual exact-type versus subclass
					// dispatch split.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as AlgorithmIdentifier and releases the local reference;
					// null stays null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// First call builds the delegate around n_GetSignatureAlgorithm; later calls reuse it.
		/// </summary>
		static Delegate GetGetSignatureAlgorithmHandler ()
		{
			// Same lazy pattern as the other connectors, with its own field.
			if (cb_getSignatureAlgorithm == null)
				cb_getSignatureAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignatureAlgorithm);
			// Cached delegate returned to the runtime.
			return cb_getSignatureAlgorithm;
		}

		/// <summary>
		/// Java entry for getSignatureAlgorithm when a managed override must run.
		/// </summary>
		static IntPtr n_GetSignatureAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup that borrows, and does not release, the incoming reference.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed AlgorithmIdentifier into a new local reference owned by the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.SignatureAlgorithm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getStartDate.
		/// </summary>
		static Delegate cb_getStartDate;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getStartDate' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.Time StartDate {
			// StartDate pairs with EndDate: both return Time, and only the method name in this
			// entry tells them apart.
			[Register ("getStartDate", "()Lorg/spongycastle/asn1/x509/Time;", "GetGetStartDateHandler")]
			get {
				// Same descriptor as the EndDate key, so a typo in the name part would silently
				// target the other date.
				const string __id = "getStartDate.()Lorg/spongycastle/asn1/x509/Time;";
				try {
					// Parameterless call; dispatch chooses virtual or non-virtual by instance type
					// as in EndDate.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Returns a Time wrapper that owns the returned reference, or null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Time> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the getStartDate connector.
		/// </summary>
		static Delegate GetGetStartDateHandler ()
		{
			// Creation happens once; the delegate shape matches n_GetStartDate.
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
			// Cached delegate handed to the runtime on each request.
			return cb_getStartDate;
		}

		/// <summary>
		/// Java-side entry for getStartDate on managed-subclass objects.
		/// </summary>
		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup with DoNotTransfer, since the frame owns native__this.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed StartDate getter and returns its Time as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.StartDate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getSubject.
		/// </summary>
		static Delegate cb_getSubject;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getSubject' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Subject {
			// Links Subject to Java getSubject returning X500Name, the same result type as Issuer.
			[Register ("getSubject", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetSubjectHandler")]
			get {
				// Key differs from the Issuer key only in the method name.
				const string __id = "getSubject.()Lorg/spongycastle/asn1/x500/X500Name;";
				try {
					// Parameterless call using the shared dispatch rule.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the X500Name result and takes over the reference; null stays null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the getSubject connector on first use and returns it thereafter.
		/// </summary>
		static Delegate GetGetSubjectHandler ()
		{
			// Field stays null until a Java-side override call first needs it.
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubject);
			// Returns the one cached delegate.
			return cb_getSubject;
		}

		/// <summary>
		/// Java entry for getSubject when the object's managed class overrides Subject.
		/// </summary>
		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference, so ownership stays with JNI.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads Subject on the managed object and returns a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.Subject);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getSubjectPublicKeyInfo.
		/// </summary>
		static Delegate cb_getSubjectPublicKeyInfo;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getSubjectPublicKeyInfo' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo SubjectPublicKeyInfo {
			// Maps SubjectPublicKeyInfo to the Java getter of the same name, which returns an x509
			// SubjectPublicKeyInfo object.
			[Register ("getSubjectPublicKeyInfo", "()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;", "GetGetSubjectPublicKeyInfoHandler")]
			get {
				// The property and its return type share a name; the key carries both the method
				// name and the full class descriptor.
				const string __id = "getSubjectPublicKeyInfo.()Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;";
				try {
					// Parameterless Java call with the usual dispatch split.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Produces a SubjectPublicKeyInfo wrapper that owns the returned reference, or
					// null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy, cached connector for getSubjectPublicKeyInfo.
		/// </summary>
		static Delegate GetGetSubjectPublicKeyInfoHandler ()
		{
			// Built once per process, then reused.
			if (cb_getSubjectPublicKeyInfo == null)
				cb_getSubjectPublicKeyInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubjectPublicKeyInfo);
			// Returns the stored delegate.
			return cb_getSubjectPublicKeyInfo;
		}

		/// <summary>
		/// Java entry for getSubjectPublicKeyInfo on managed-subclass objects.
		/// </summary>
		static IntPtr n_GetSubjectPublicKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowing peer lookup for the calling Java object.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.SubjectPublicKeyInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getTBSCertificate.
		/// </summary>
		static Delegate cb_getTBSCertificate;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getTBSCertificate' and count(parameter)=0]"
		public virtual unsafe global::Org.Spongycastle.Asn1.X509.TBSCertificateStructure TBSCertificate {
			// Maps TBSCertificate to Java getTBSCertificate, whose result type is
			// TBSCertificateStructure rather than a type named after the property.
			[Register ("getTBSCertificate", "()Lorg/spongycastle/asn1/x509/TBSCertificateStructure;", "GetGetTBSCertificateHandler")]
			get {
				// Key whose descriptor names TBSCertificateStructure; the property name and the
				// returned class differ, so both must be kept as they are.
				const string __id = "getTBSCertificate.()Lorg/spongycastle/asn1/x509/TBSCertificateStructure;";
				try {
					// Parameterless call; same virtual versus non-virtual choice as every getter
					// here.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as TBSCertificateStructure and takes over the reference.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.TBSCertificateStructure> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the getTBSCertificate connector once and caches it.
		/// </summary>
		static Delegate GetGetTBSCertificateHandler ()
		{
			// Null only until the first request.
			if (cb_getTBSCertificate == null)
				cb_getTBSCertificate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTBSCertificate);
			// Cached delegate returned to the runtime.
			return cb_getTBSCertificate;
		}

		/// <summary>
		/// Java entry for getTBSCertificate when a managed override must answer.
		/// </summary>
		static IntPtr n_GetTBSCertificate (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup that leaves the incoming reference with JNI.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads TBSCertificate on the managed object and returns a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.TBSCertificate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector cache for getVersion; its delegate returns int rather than IntPtr.
		/// </summary>
		static Delegate cb_getVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe int Version {
			[Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				// Key for the int-returning getVersion.
				const string __id = "getVersion.()I";
				try {
					// Uses the Int32 invoke variant, so the result is a plain value with no local
					// reference to release; the virtual versus non-virtual rule still applies.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					// Returned as is; no range check is applied on this side.
					return __rm;
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getVersion; its Func ends in int to match n_GetVersion, and the two must
		/// stay in step for the callback to marshal correctly.
		/// </summary>
		static Delegate GetGetVersionHandler ()
		{
			// Lazy creation, as with the object-returning getters.
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersion);
			// Returns the cached int-returning delegate.
			return cb_getVersion;
		}

		/// <summary>
		/// Java entry for getVersion on managed-subclass objects; the int passes back unchanged.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference, looked up with DoNotTransfer.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A primitive result goes straight back to Java; no handle conversion is needed.
			return __this.Version;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getInstance", "(Ljava/lang/Object;)Lorg/spongycastle/asn1/x509/X509CertificateStructure;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.X509.X509CertificateStructure GetInstance (global::Java.Lang.Object obj)
		{
			// Static method key: takes any java.lang.Object and returns X509CertificateStructure.
			const string __id = "getInstance.(Ljava/lang/Object;)Lorg/spongycastle/asn1/x509/X509CertificateStructure;";
			try {
				// One stack slot for the single Object parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a JNI null; the outcome for null or unsupported input is decided by
				// Java getInstance, not by this wrapper.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : obj.Handle);
				// Static invocation on the Java class held by _members: there is no instance, so
				// no virtual-dispatch decision is made.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference and takes ownership of it; a null result comes back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='getInstance' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1TaggedObject'] and parameter[2][@type='boolean']]"
		[Register ("getInstance", "(Lorg/spongycastle/asn1/ASN1TaggedObject;Z)Lorg/spongycastle/asn1/x509/X509CertificateStructure;", "")]
		public static unsafe global::Org.Spongycastle.Asn1.X509.X509CertificateStructure GetInstance (global::Org.Spongycastle.Asn1.ASN1TaggedObject obj, bool @explicit)
		{
			// Signature for the two-parameter overload: an ASN1TaggedObject followed by a Java
			// boolean, written Z.
			const string __id = "getInstance.(Lorg/spongycastle/asn1/ASN1TaggedObject;Z)Lorg/spongycastle/asn1/x509/X509CertificateStructure;";
			try {
				// Two stack slots, filled in the order the signature lists the parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null tagged object is passed as JNI null; the cast through Java.Lang.Object
				// reaches Handle.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The C# bool becomes a JNI boolean; the @ prefix is needed because explicit is a
				// C# keyword.
				__args [1] = new JniArgumentValue (@explicit);
				// Static call through _members; the overload chosen on the Java side is fixed
				// entirely by the signature string.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Same wrapping and ownership handling as the one-argument overload.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for toASN1Primitive, the one method here that overrides a member of
		/// ASN1Object.
		/// </summary>
		static Delegate cb_toASN1Primitive;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure']/method[@name='toASN1Primitive' and count(parameter)=0]"
		[Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler")]
		public override unsafe global::Org.Spongycastle.Asn1.ASN1Primitive ToASN1Primitive ()
		{
			// Key for toASN1Primitive returning ASN1Primitive, resolved against this class's
			// member table rather than the ASN1Object one.
			const string __id = "toASN1Primitive.()Lorg/spongycastle/asn1/ASN1Primitive;";
			try {
				// Follows the getters' dispatch rule, so base.ToASN1Primitive() in a managed
				// subclass reaches the Java implementation rather than recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the result as ASN1Primitive, taking over the local reference; null stays
				// null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1Primitive> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for toASN1Primitive; the runtime finds it through the name in the Register
		/// attribute on the method.
		/// </summary>
		static Delegate GetToASN1PrimitiveHandler ()
		{
			// Built once, the first time it is requested.
			if (cb_toASN1Primitive == null)
				cb_toASN1Primitive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToASN1Primitive);
			// Returns the cached delegate.
			return cb_toASN1Primitive;
		}

		/// <summary>
		/// Java entry for toASN1Primitive when a managed subclass overrides it.
		/// </summary>
		static IntPtr n_ToASN1Primitive (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup that borrows the calling Java object's reference.
			global::Org.Spongycastle.Asn1.X509.X509CertificateStructure __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.X509CertificateStructure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the most-derived managed ToASN1Primitive and returns its result as a new local
			// reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Primitive ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']"
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_spq']"
			[Register ("id_spq")]
			public const string IdSpq = (string) "1.2.840.113549.1.9.16.5";
			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='RC2_CBC']"
			[Register ("RC2_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Rc2Cbc {
				// Mirrors static fields exposed through the Java class. Each getter reads its
				// field through the outer class's _members on every access with no managed
				// caching, so loops should keep the value in a local. The field ID is looked up
				// once and reused, but a misspelt key fails only at the first read at run time.
				get {
					// Key is the Java field name, a dot, then the field type descriptor; every
					// field here shares the ASN1ObjectIdentifier descriptor, so only the name part
					// tells them apart. Java RC2_CBC appears in C# as Rc2Cbc.
					const string __id = "RC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					// GetObjectValue returns a local reference to the field's current value;
					// GetObject wraps it and takes ownership so the reference is freed, and a null
					// field yields null.
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='bagtypes']"
			[Register ("bagtypes")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Bagtypes {
				get {
					// The Java name bagtypes keeps its all-lowercase spelling in the key; the C#
					// property only capitalises the first letter.
					const string __id = "bagtypes.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='canNotDecryptAny']"
			[Register ("canNotDecryptAny")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CanNotDecryptAny {
				get {
					// The Java name canNotDecryptAny must keep its lowercase first letter here,
					// even though the C# name starts with a capital.
					const string __id = "canNotDecryptAny.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='certBag']"
			[Register ("certBag")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CertBag {
				get {
					// Field certBag, surfaced as CertBag; the read goes through the same
					// StaticFields table as every other constant.
					const string __id = "certBag.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='certTypes']"
			[Register ("certTypes")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CertTypes {
				get {
					// certTypes and crlTypes further down differ only in name, so a slip between
					// them would silently return the other identifier.
					const string __id = "certTypes.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='crlBag']"
			[Register ("crlBag")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CrlBag {
				get {
					// Field crlBag; like certBag, the C# name only raises the first letter.
					const string __id = "crlBag.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='crlTypes']"
			[Register ("crlTypes")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CrlTypes {
				get {
					// Field crlTypes; read fresh on every access rather than stored.
					const string __id = "crlTypes.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='data']"
			[Register ("data")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Data {
				get {
					// The short Java name data becomes the C# property Data; the key must keep it
					// lowercase.
					const string __id = "data.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='des_EDE3_CBC']"
			[Register ("des_EDE3_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier DesEDE3CBC {
				get {
					// Java des_EDE3_CBC becomes DesEDE3CBC: underscores are dropped in C#, but the
					// key must keep them.
					const string __id = "des_EDE3_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='dhKeyAgreement']"
			[Register ("dhKeyAgreement")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier DhKeyAgreement {
				get {
					// Field dhKeyAgreement, exposed as DhKeyAgreement.
					const string __id = "dhKeyAgreement.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='digestAlgorithm']"
			[Register ("digestAlgorithm")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier DigestAlgorithm {
				get {
					// Field digestAlgorithm; note the similar digestedData and encryptionAlgorithm
					// keys nearby.
					const string __id = "digestAlgorithm.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='digestedData']"
			[Register ("digestedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier DigestedData {
				get {
					// Field digestedData, one letter-group away from digestAlgorithm in spelling.
					const string __id = "digestedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='encryptedData']"
			[Register ("encryptedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier EncryptedData {
				get {
					// Field encryptedData, exposed as EncryptedData.
					const string __id = "encryptedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='encryptionAlgorithm']"
			[Register ("encryptionAlgorithm")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier EncryptionAlgorithm {
				get {
					// Field encryptionAlgorithm; the key spelling must match the Java field
					// exactly, including case.
					const string __id = "encryptionAlgorithm.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='envelopedData']"
			[Register ("envelopedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier EnvelopedData {
				get {
					// Field envelopedData, exposed as EnvelopedData.
					const string __id = "envelopedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_PBES2']"
			[Register ("id_PBES2")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdPBES2 {
				get {
					// Java id_PBES2 becomes IdPBES2; the underscore stays in the key.
					const string __id = "id_PBES2.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_PBKDF2']"
			[Register ("id_PBKDF2")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdPBKDF2 {
				get {
					// Java id_PBKDF2 becomes IdPBKDF2; the uppercase run after the underscore is
					// kept in both names.
					const string __id = "id_PBKDF2.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_RSAES_OAEP']"
			[Register ("id_RSAES_OAEP")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdRSAESOAEP {
				get {
					// Java id_RSAES_OAEP drops both underscores to become IdRSAESOAEP; the key
					// keeps them.
					const string __id = "id_RSAES_OAEP.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_RSASSA_PSS']"
			[Register ("id_RSASSA_PSS")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdRSASSAPSS {
				get {
					// Java id_RSASSA_PSS becomes IdRSASSAPSS.
					const string __id = "id_RSASSA_PSS.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa']"
			[Register ("id_aa")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAa {
				get {
					// Java id_aa becomes IdAa, the shortest of the id_aa family that follows.
					const string __id = "id_aa.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_asymmDecryptKeyID']"
			[Register ("id_aa_asymmDecryptKeyID")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaAsymmDecryptKeyID {
				get {
					// Java id_aa_asymmDecryptKeyID becomes IdAaAsymmDecryptKeyID.
					const string __id = "id_aa_asymmDecryptKeyID.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_cmsAlgorithmProtect']"
			[Register ("id_aa_cmsAlgorithmProtect")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaCmsAlgorithmProtect {
				get {
					// Java id_aa_cmsAlgorithmProtect becomes IdAaCmsAlgorithmProtect.
					const string __id = "id_aa_cmsAlgorithmProtect.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_commitmentType']"
			[Register ("id_aa_commitmentType")]
			[global::System.Obsolete ("deprecated")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaCommitmentType {
				// The Obsolete attribute only warns C# callers at compile time; the getter still
				// reads the Java field normally.
				get {
					// Java id_aa_commitmentType; a distinct field from id_aa_ets_commitmentType
					// further down, so the two keys must not be swapped.
					const string __id = "id_aa_commitmentType.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_communityIdentifiers']"
			[Register ("id_aa_communityIdentifiers")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaCommunityIdentifiers {
				get {
					// Java id_aa_communityIdentifiers becomes IdAaCommunityIdentifiers.
					const string __id = "id_aa_communityIdentifiers.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_contentHint']"
			[Register ("id_aa_contentHint")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaContentHint {
				get {
					// Java id_aa_contentHint becomes IdAaContentHint.
					const string __id = "id_aa_contentHint.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_contentIdentifier']"
			[Register ("id_aa_contentIdentifier")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaContentIdentifier {
				get {
					const string __id = "id_aa_contentIdentifier.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_contentReference']"
			[Register ("id_aa_contentReference")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaContentReference {
				get {
					// Java id_aa_contentReference becomes IdAaContentReference.
					const string __id = "id_aa_contentReference.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_decryptKeyID']"
			[Register ("id_aa_decryptKeyID")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaDecryptKeyID {
				get {
					// Java id_aa_decryptKeyID becomes IdAaDecryptKeyID; compare
					// id_aa_asymmDecryptKeyID above.
					const string __id = "id_aa_decryptKeyID.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_encrypKeyPref']"
			[Register ("id_aa_encrypKeyPref")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEncrypKeyPref {
				get {
					// Java id_aa_encrypKeyPref keeps its spelling exactly as written, both in the
					// key and, capitalised, in the C# name.
					const string __id = "id_aa_encrypKeyPref.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_archiveTimestamp']"
			[Register ("id_aa_ets_archiveTimestamp")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsArchiveTimestamp {
				get {
					// Java id_aa_ets_archiveTimestamp becomes IdAaEtsArchiveTimestamp.
					const string __id = "id_aa_ets_archiveTimestamp.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_certCRLTimestamp']"
			[Register ("id_aa_ets_certCRLTimestamp")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsCertCRLTimestamp {
				get {
					// Java id_aa_ets_certCRLTimestamp becomes IdAaEtsCertCRLTimestamp.
					const string __id = "id_aa_ets_certCRLTimestamp.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_certValues']"
			[Register ("id_aa_ets_certValues")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsCertValues {
				get {
					// Java id_aa_ets_certValues becomes IdAaEtsCertValues.
					const string __id = "id_aa_ets_certValues.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_certificateRefs']"
			[Register ("id_aa_ets_certificateRefs")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsCertificateRefs {
				get {
					// Java id_aa_ets_certificateRefs becomes IdAaEtsCertificateRefs.
					const string __id = "id_aa_ets_certificateRefs.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_commitmentType']"
			[Register ("id_aa_ets_commitmentType")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsCommitmentType {
				get {
					// Java id_aa_ets_commitmentType; this one is not marked Obsolete, unlike
					// id_aa_commitmentType above.
					const string __id = "id_aa_ets_commitmentType.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_contentTimestamp']"
			[Register ("id_aa_ets_contentTimestamp")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsContentTimestamp {
				get {
					// Java id_aa_ets_contentTimestamp becomes IdAaEtsContentTimestamp.
					const string __id = "id_aa_ets_contentTimestamp.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_escTimeStamp']"
			[Register ("id_aa_ets_escTimeStamp")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsEscTimeStamp {
				get {
					// Java id_aa_ets_escTimeStamp, with a capital S in TimeStamp, unlike the other
					// Timestamp names here.
					const string __id = "id_aa_ets_escTimeStamp.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_otherSigCert']"
			[Register ("id_aa_ets_otherSigCert")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsOtherSigCert {
				get {
					// Java id_aa_ets_otherSigCert; a separate field from the obsolete
					// id_aa_otherSigCert below.
					const string __id = "id_aa_ets_otherSigCert.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_revocationRefs']"
			[Register ("id_aa_ets_revocationRefs")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsRevocationRefs {
				get {
					// Java id_aa_ets_revocationRefs becomes IdAaEtsRevocationRefs.
					const string __id = "id_aa_ets_revocationRefs.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_revocationValues']"
			[Register ("id_aa_ets_revocationValues")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsRevocationValues {
				get {
					// Java id_aa_ets_revocationValues becomes IdAaEtsRevocationValues.
					const string __id = "id_aa_ets_revocationValues.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_sigPolicyId']"
			[Register ("id_aa_ets_sigPolicyId")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsSigPolicyId {
				get {
					// Java id_aa_ets_sigPolicyId; its non-ets counterpart id_aa_sigPolicyId is the
					// obsolete one.
					const string __id = "id_aa_ets_sigPolicyId.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_signerAttr']"
			[Register ("id_aa_ets_signerAttr")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsSignerAttr {
				get {
					// Java id_aa_ets_signerAttr becomes IdAaEtsSignerAttr.
					const string __id = "id_aa_ets_signerAttr.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_ets_signerLocation']"
			[Register ("id_aa_ets_signerLocation")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaEtsSignerLocation {
				get {
					// Java id_aa_ets_signerLocation; id_aa_signerLocation below is a different,
					// obsolete field.
					const string __id = "id_aa_ets_signerLocation.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_implCompressAlgs']"
			[Register ("id_aa_implCompressAlgs")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaImplCompressAlgs {
				get {
					// Java id_aa_implCompressAlgs becomes IdAaImplCompressAlgs.
					const string __id = "id_aa_implCompressAlgs.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_implCryptoAlgs']"
			[Register ("id_aa_implCryptoAlgs")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaImplCryptoAlgs {
				get {
					// Java id_aa_implCryptoAlgs becomes IdAaImplCryptoAlgs.
					const string __id = "id_aa_implCryptoAlgs.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_msgSigDigest']"
			[Register ("id_aa_msgSigDigest")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaMsgSigDigest {
				get {
					// Java id_aa_msgSigDigest becomes IdAaMsgSigDigest.
					const string __id = "id_aa_msgSigDigest.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_otherSigCert']"
			[Register ("id_aa_otherSigCert")]
			[global::System.Obsolete ("deprecated")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaOtherSigCert {
				// Marked Obsolete for C# callers only; the Java read is unchanged.
				get {
					// Java id_aa_otherSigCert, distinct from id_aa_ets_otherSigCert above.
					const string __id = "id_aa_otherSigCert.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_receiptRequest']"
			[Register ("id_aa_receiptRequest")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaReceiptRequest {
				get {
					// Java id_aa_receiptRequest becomes IdAaReceiptRequest.
					const string __id = "id_aa_receiptRequest.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_sigPolicyId']"
			[Register ("id_aa_sigPolicyId")]
			[global::System.Obsolete ("deprecated")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaSigPolicyId {
				// Obsolete in C#; reading it still performs the same static field access.
				get {
					// Java id_aa_sigPolicyId, distinct from id_aa_ets_sigPolicyId.
					const string __id = "id_aa_sigPolicyId.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_signatureTimeStampToken']"
			[Register ("id_aa_signatureTimeStampToken")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaSignatureTimeStampToken {
				get {
					// Java id_aa_signatureTimeStampToken becomes IdAaSignatureTimeStampToken.
					const string __id = "id_aa_signatureTimeStampToken.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_signerLocation']"
			[Register ("id_aa_signerLocation")]
			[global::System.Obsolete ("deprecated")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaSignerLocation {
				// Obsolete in C#, though the getter behaves like the others.
				get {
					// Java id_aa_signerLocation, separate from id_aa_ets_signerLocation.
					const string __id = "id_aa_signerLocation.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_signingCertificate']"
			[Register ("id_aa_signingCertificate")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaSigningCertificate {
				get {
					// Java id_aa_signingCertificate; note the V2 field that follows.
					const string __id = "id_aa_signingCertificate.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_aa_signingCertificateV2']"
			[Register ("id_aa_signingCertificateV2")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAaSigningCertificateV2 {
				get {
					// Java id_aa_signingCertificateV2; the suffix is part of the field name and of
					// the key.
					const string __id = "id_aa_signingCertificateV2.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_alg']"
			[Register ("id_alg")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAlg {
				get {
					// Java id_alg becomes IdAlg, the base of the id_alg family that follows.
					const string __id = "id_alg.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_alg_CMS3DESwrap']"
			[Register ("id_alg_CMS3DESwrap")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAlgCMS3DESwrap {
				get {
					// Java id_alg_CMS3DESwrap becomes IdAlgCMS3DESwrap, keeping the lowercase
					// wrap.
					const string __id = "id_alg_CMS3DESwrap.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_alg_CMSRC2wrap']"
			[Register ("id_alg_CMSRC2wrap")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAlgCMSRC2wrap {
				get {
					// Java id_alg_CMSRC2wrap becomes IdAlgCMSRC2wrap.
					const string __id = "id_alg_CMSRC2wrap.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_alg_ESDH']"
			[Register ("id_alg_ESDH")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAlgESDH {
				get {
					// Java id_alg_ESDH becomes IdAlgESDH.
					const string __id = "id_alg_ESDH.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_alg_PWRI_KEK']"
			[Register ("id_alg_PWRI_KEK")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAlgPWRIKEK {
				get {
					// Java id_alg_PWRI_KEK loses both underscores to become IdAlgPWRIKEK.
					const string __id = "id_alg_PWRI_KEK.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_alg_SSDH']"
			[Register ("id_alg_SSDH")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAlgSSDH {
				get {
					// Java id_alg_SSDH becomes IdAlgSSDH.
					const string __id = "id_alg_SSDH.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ct']"
			[Register ("id_ct")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCt {
				get {
					// Java id_ct becomes IdCt, the base of the id_ct family.
					const string __id = "id_ct.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ct_TSTInfo']"
			[Register ("id_ct_TSTInfo")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtTSTInfo {
				get {
					// Java id_ct_TSTInfo becomes IdCtTSTInfo.
					const string __id = "id_ct_TSTInfo.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ct_authData']"
			[Register ("id_ct_authData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtAuthData {
				get {
					// Java id_ct_authData becomes IdCtAuthData.
					const string __id = "id_ct_authData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ct_authEnvelopedData']"
			[Register ("id_ct_authEnvelopedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtAuthEnvelopedData {
				get {
					// Java id_ct_authEnvelopedData; differs from id_ct_authData only by the
					// inserted word.
					const string __id = "id_ct_authEnvelopedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ct_compressedData']"
			[Register ("id_ct_compressedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtCompressedData {
				get {
					// Java id_ct_compressedData becomes IdCtCompressedData.
					const string __id = "id_ct_compressedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ct_timestampedData']"
			[Register ("id_ct_timestampedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtTimestampedData {
				get {
					// Java id_ct_timestampedData becomes IdCtTimestampedData.
					const string __id = "id_ct_timestampedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti']"
			[Register ("id_cti")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCti {
				get {
					// Java id_cti becomes IdCti; not to be confused with id_ct, which lacks the
					// trailing i.
					const string __id = "id_cti.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti_ets_proofOfApproval']"
			[Register ("id_cti_ets_proofOfApproval")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtiEtsProofOfApproval {
				get {
					// Java id_cti_ets_proofOfApproval becomes IdCtiEtsProofOfApproval.
					const string __id = "id_cti_ets_proofOfApproval.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti_ets_proofOfCreation']"
			[Register ("id_cti_ets_proofOfCreation")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtiEtsProofOfCreation {
				get {
					// Java id_cti_ets_proofOfCreation becomes IdCtiEtsProofOfCreation.
					const string __id = "id_cti_ets_proofOfCreation.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti_ets_proofOfDelivery']"
			[Register ("id_cti_ets_proofOfDelivery")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtiEtsProofOfDelivery {
				get {
					// Java id_cti_ets_proofOfDelivery becomes IdCtiEtsProofOfDelivery.
					const string __id = "id_cti_ets_proofOfDelivery.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti_ets_proofOfOrigin']"
			[Register ("id_cti_ets_proofOfOrigin")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtiEtsProofOfOrigin {
				get {
					// Java id_cti_ets_proofOfOrigin becomes IdCtiEtsProofOfOrigin.
					const string __id = "id_cti_ets_proofOfOrigin.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti_ets_proofOfReceipt']"
			[Register ("id_cti_ets_proofOfReceipt")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtiEtsProofOfReceipt {
				get {
					// Java id_cti_ets_proofOfReceipt becomes IdCtiEtsProofOfReceipt.
					const string __id = "id_cti_ets_proofOfReceipt.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_cti_ets_proofOfSender']"
			[Register ("id_cti_ets_proofOfSender")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCtiEtsProofOfSender {
				get {
					// Java id_cti_ets_proofOfSender becomes IdCtiEtsProofOfSender, the last of the
					// proofOf group.
					const string __id = "id_cti_ets_proofOfSender.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_hmacWithSHA1']"
			[Register ("id_hmacWithSHA1")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdHmacWithSHA1 {
				get {
					// Java id_hmacWithSHA1 becomes IdHmacWithSHA1; the digit suffix is the only
					// difference among the next five keys.
					const string __id = "id_hmacWithSHA1.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_hmacWithSHA224']"
			[Register ("id_hmacWithSHA224")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdHmacWithSHA224 {
				get {
					// Java id_hmacWithSHA224 becomes IdHmacWithSHA224.
					const string __id = "id_hmacWithSHA224.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_hmacWithSHA256']"
			[Register ("id_hmacWithSHA256")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdHmacWithSHA256 {
				get {
					// Java id_hmacWithSHA256 becomes IdHmacWithSHA256.
					const string __id = "id_hmacWithSHA256.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_hmacWithSHA384']"
			[Register ("id_hmacWithSHA384")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdHmacWithSHA384 {
				get {
					// Java id_hmacWithSHA384 becomes IdHmacWithSHA384.
					const string __id = "id_hmacWithSHA384.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_hmacWithSHA512']"
			[Register ("id_hmacWithSHA512")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdHmacWithSHA512 {
				get {
					// Java id_hmacWithSHA512 becomes IdHmacWithSHA512.
					const string __id = "id_hmacWithSHA512.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_mgf1']"
			[Register ("id_mgf1")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdMgf1 {
				get {
					// Java id_mgf1 becomes IdMgf1.
					const string __id = "id_mgf1.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_pSpecified']"
			[Register ("id_pSpecified")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdPSpecified {
				get {
					// Java id_pSpecified becomes IdPSpecified, with the inner capital kept.
					const string __id = "id_pSpecified.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_rsa_KEM']"
			[Register ("id_rsa_KEM")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdRsaKEM {
				get {
					// Java id_rsa_KEM becomes IdRsaKEM.
					const string __id = "id_rsa_KEM.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_smime']"
			[Register ("id_smime")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdSmime {
				get {
					// Java id_smime becomes IdSmime.
					const string __id = "id_smime.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_spq_ets_unotice']"
			[Register ("id_spq_ets_unotice")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdSpqEtsUnotice {
				get {
					// Java id_spq_ets_unotice becomes IdSpqEtsUnotice; the related IdSpq value is
					// a compile-time string constant instead of a field read.
					const string __id = "id_spq_ets_unotice.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_spq_ets_uri']"
			[Register ("id_spq_ets_uri")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdSpqEtsUri {
				get {
					// Java id_spq_ets_uri becomes IdSpqEtsUri.
					const string __id = "id_spq_ets_uri.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='keyBag']"
			[Register ("keyBag")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier KeyBag {
				get {
					// Java keyBag; compare pkcs8ShroudedKeyBag, a different field, further down.
					const string __id = "keyBag.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='md2']"
			[Register ("md2")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Md2 {
				get {
					// Java md2 becomes Md2; read from Java on each access like every other field
					// here.
					const string __id = "md2.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='md2WithRSAEncryption']"
			[Register ("md2WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Md2WithRSAEncryption {
				get {
					// Java md2WithRSAEncryption becomes Md2WithRSAEncryption.
					const string __id = "md2WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='md4']"
			[Register ("md4")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Md4 {
				get {
					// Java md4 becomes Md4.
					const string __id = "md4.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='md4WithRSAEncryption']"
			[Register ("md4WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Md4WithRSAEncryption {
				get {
					// Java md4WithRSAEncryption becomes Md4WithRSAEncryption.
					const string __id = "md4WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='md5']"
			[Register ("md5")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Md5 {
				get {
					// Java md5 becomes Md5.
					const string __id = "md5.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='md5WithRSAEncryption']"
			[Register ("md5WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Md5WithRSAEncryption {
				get {
					// Java md5WithRSAEncryption becomes Md5WithRSAEncryption.
					const string __id = "md5WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithMD2AndDES_CBC']"
			[Register ("pbeWithMD2AndDES_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithMD2AndDESCBC {
				get {
					// Java pbeWithMD2AndDES_CBC; the trailing underscore is dropped in the C# name
					// but required in the key.
					const string __id = "pbeWithMD2AndDES_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithMD2AndRC2_CBC']"
			[Register ("pbeWithMD2AndRC2_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithMD2AndRC2CBC {
				get {
					// Java pbeWithMD2AndRC2_CBC becomes PbeWithMD2AndRC2CBC.
					const string __id = "pbeWithMD2AndRC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithMD5AndDES_CBC']"
			[Register ("pbeWithMD5AndDES_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithMD5AndDESCBC {
				get {
					// Java pbeWithMD5AndDES_CBC becomes PbeWithMD5AndDESCBC.
					const string __id = "pbeWithMD5AndDES_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithMD5AndRC2_CBC']"
			[Register ("pbeWithMD5AndRC2_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithMD5AndRC2CBC {
				get {
					// Java pbeWithMD5AndRC2_CBC becomes PbeWithMD5AndRC2CBC.
					const string __id = "pbeWithMD5AndRC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHA1AndDES_CBC']"
			[Register ("pbeWithSHA1AndDES_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHA1AndDESCBC {
				get {
					// Java pbeWithSHA1AndDES_CBC becomes PbeWithSHA1AndDESCBC.
					const string __id = "pbeWithSHA1AndDES_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHA1AndRC2_CBC']"
			[Register ("pbeWithSHA1AndRC2_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHA1AndRC2CBC {
				get {
					// Java pbeWithSHA1AndRC2_CBC becomes PbeWithSHA1AndRC2CBC.
					const string __id = "pbeWithSHA1AndRC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHAAnd128BitRC2_CBC']"
			[Register ("pbeWithSHAAnd128BitRC2_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHAAnd128BitRC2CBC {
				get {
					// Java pbeWithSHAAnd128BitRC2_CBC becomes PbeWithSHAAnd128BitRC2CBC.
					const string __id = "pbeWithSHAAnd128BitRC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHAAnd128BitRC4']"
			[Register ("pbeWithSHAAnd128BitRC4")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHAAnd128BitRC4 {
				get {
					// Java pbeWithSHAAnd128BitRC4, which has no underscore to drop.
					const string __id = "pbeWithSHAAnd128BitRC4.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHAAnd2_KeyTripleDES_CBC']"
			[Register ("pbeWithSHAAnd2_KeyTripleDES_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHAAnd2KeyTripleDESCBC {
				get {
					// Java pbeWithSHAAnd2_KeyTripleDES_CBC loses two underscores to become
					// PbeWithSHAAnd2KeyTripleDESCBC.
					const string __id = "pbeWithSHAAnd2_KeyTripleDES_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHAAnd3_KeyTripleDES_CBC']"
			[Register ("pbeWithSHAAnd3_KeyTripleDES_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHAAnd3KeyTripleDESCBC {
				get {
					// Java pbeWithSHAAnd3_KeyTripleDES_CBC; only the digit differs from the
					// previous key.
					const string __id = "pbeWithSHAAnd3_KeyTripleDES_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHAAnd40BitRC2_CBC']"
			[Register ("pbeWithSHAAnd40BitRC2_CBC")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHAAnd40BitRC2CBC {
				get {
					// Java pbeWithSHAAnd40BitRC2_CBC, with a capital W; a lowercase variant
					// follows as its own field.
					const string __id = "pbeWithSHAAnd40BitRC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbeWithSHAAnd40BitRC4']"
			[Register ("pbeWithSHAAnd40BitRC4")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeWithSHAAnd40BitRC4 {
				get {
					// Java pbeWithSHAAnd40BitRC4 becomes PbeWithSHAAnd40BitRC4.
					const string __id = "pbeWithSHAAnd40BitRC4.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pbewithSHAAnd40BitRC2_CBC']"
			[Register ("pbewithSHAAnd40BitRC2_CBC")]
			[global::System.Obsolete ("deprecated")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbewithSHAAnd40BitRC2CBC {
				// Obsolete for C# callers; the read itself is unchanged.
				get {
					// Lowercase pbewith makes this a separate Java field from
					// pbeWithSHAAnd40BitRC2_CBC; JNI names are case-sensitive, so both keys
					// resolve independently.
					const string __id = "pbewithSHAAnd40BitRC2_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs8ShroudedKeyBag']"
			[Register ("pkcs8ShroudedKeyBag")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs8ShroudedKeyBag {
				get {
					// Java pkcs8ShroudedKeyBag becomes Pkcs8ShroudedKeyBag.
					const string __id = "pkcs8ShroudedKeyBag.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_1']"
			[Register ("pkcs_1")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs1 {
				get {
					// Java pkcs_1 becomes Pkcs1; the underscore is dropped on the C# side only.
					const string __id = "pkcs_1.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_12']"
			[Register ("pkcs_12")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs12 {
				get {
					// Java pkcs_12 becomes Pkcs12.
					const string __id = "pkcs_12.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_12PbeIds']"
			[Register ("pkcs_12PbeIds")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs12PbeIds {
				get {
					// Java pkcs_12PbeIds becomes Pkcs12PbeIds.
					const string __id = "pkcs_12PbeIds.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_3']"
			[Register ("pkcs_3")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs3 {
				get {
					// Java pkcs_3 becomes Pkcs3.
					const string __id = "pkcs_3.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_5']"
			[Register ("pkcs_5")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs5 {
				get {
					// Java pkcs_5 becomes Pkcs5.
					const string __id = "pkcs_5.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_7']"
			[Register ("pkcs_7")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs7 {
				get {
					// Java pkcs_7 becomes Pkcs7.
					const string __id = "pkcs_7.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9']"
			[Register ("pkcs_9")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9 {
				get {
					// Java pkcs_9 becomes Pkcs9, the base of the pkcs_9_at family.
					const string __id = "pkcs_9.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_challengePassword']"
			[Register ("pkcs_9_at_challengePassword")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtChallengePassword {
				get {
					// Java pkcs_9_at_challengePassword becomes Pkcs9AtChallengePassword.
					const string __id = "pkcs_9_at_challengePassword.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_contentType']"
			[Register ("pkcs_9_at_contentType")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtContentType {
				get {
					// Java pkcs_9_at_contentType becomes Pkcs9AtContentType.
					const string __id = "pkcs_9_at_contentType.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_counterSignature']"
			[Register ("pkcs_9_at_counterSignature")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtCounterSignature {
				get {
					// Java pkcs_9_at_counterSignature becomes Pkcs9AtCounterSignature.
					const string __id = "pkcs_9_at_counterSignature.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_emailAddress']"
			[Register ("pkcs_9_at_emailAddress")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtEmailAddress {
				get {
					// Java pkcs_9_at_emailAddress becomes Pkcs9AtEmailAddress.
					const string __id = "pkcs_9_at_emailAddress.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_extendedCertificateAttributes']"
			[Register ("pkcs_9_at_extendedCertificateAttributes")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtExtendedCertificateAttributes {
				get {
					// Java pkcs_9_at_extendedCertificateAttributes becomes
					// Pkcs9AtExtendedCertificateAttributes.
					const string __id = "pkcs_9_at_extendedCertificateAttributes.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_extensionRequest']"
			[Register ("pkcs_9_at_extensionRequest")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtExtensionRequest {
				get {
					// Java pkcs_9_at_extensionRequest becomes Pkcs9AtExtensionRequest.
					const string __id = "pkcs_9_at_extensionRequest.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_friendlyName']"
			[Register ("pkcs_9_at_friendlyName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtFriendlyName {
				get {
					// Java pkcs_9_at_friendlyName becomes Pkcs9AtFriendlyName.
					const string __id = "pkcs_9_at_friendlyName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_localKeyId']"
			[Register ("pkcs_9_at_localKeyId")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtLocalKeyId {
				get {
					// Java pkcs_9_at_localKeyId becomes Pkcs9AtLocalKeyId, with Id in mixed case.
					const string __id = "pkcs_9_at_localKeyId.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_messageDigest']"
			[Register ("pkcs_9_at_messageDigest")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtMessageDigest {
				get {
					// Java pkcs_9_at_messageDigest becomes Pkcs9AtMessageDigest.
					const string __id = "pkcs_9_at_messageDigest.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_signingDescription']"
			[Register ("pkcs_9_at_signingDescription")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtSigningDescription {
				get {
					// Java pkcs_9_at_signingDescription becomes Pkcs9AtSigningDescription.
					const string __id = "pkcs_9_at_signingDescription.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_signingTime']"
			[Register ("pkcs_9_at_signingTime")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtSigningTime {
				get {
					// Java pkcs_9_at_signingTime becomes Pkcs9AtSigningTime.
					const string __id = "pkcs_9_at_signingTime.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_smimeCapabilities']"
			[Register ("pkcs_9_at_smimeCapabilities")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtSmimeCapabilities {
				get {
					// Java pkcs_9_at_smimeCapabilities; compare sMIMECapabilitiesVersions, spelled
					// with different casing.
					const string __id = "pkcs_9_at_smimeCapabilities.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_unstructuredAddress']"
			[Register ("pkcs_9_at_unstructuredAddress")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtUnstructuredAddress {
				get {
					// Java pkcs_9_at_unstructuredAddress becomes Pkcs9AtUnstructuredAddress.
					const string __id = "pkcs_9_at_unstructuredAddress.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='pkcs_9_at_unstructuredName']"
			[Register ("pkcs_9_at_unstructuredName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Pkcs9AtUnstructuredName {
				get {
					// Java pkcs_9_at_unstructuredName becomes Pkcs9AtUnstructuredName.
					const string __id = "pkcs_9_at_unstructuredName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='preferSignedData']"
			[Register ("preferSignedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PreferSignedData {
				get {
					// Java preferSignedData becomes PreferSignedData.
					const string __id = "preferSignedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='rc4']"
			[Register ("rc4")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Rc4 {
				get {
					// Java rc4 becomes Rc4.
					const string __id = "rc4.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='rsaEncryption']"
			[Register ("rsaEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier RsaEncryption {
				get {
					// Java rsaEncryption becomes RsaEncryption.
					const string __id = "rsaEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sMIMECapabilitiesVersions']"
			[Register ("sMIMECapabilitiesVersions")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SMIMECapabilitiesVersions {
				get {
					// Java sMIMECapabilitiesVersions, whose odd casing must be kept exactly in the
					// key; C# only capitalises the first letter.
					const string __id = "sMIMECapabilitiesVersions.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='safeContentsBag']"
			[Register ("safeContentsBag")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SafeContentsBag {
				get {
					// Java safeContentsBag becomes SafeContentsBag.
					const string __id = "safeContentsBag.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sdsiCertificate']"
			[Register ("sdsiCertificate")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SdsiCertificate {
				get {
					// Java sdsiCertificate becomes SdsiCertificate.
					const string __id = "sdsiCertificate.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='secretBag']"
			[Register ("secretBag")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SecretBag {
				get {
					// Java secretBag becomes SecretBag.
					const string __id = "secretBag.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha1WithRSAEncryption']"
			[Register ("sha1WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha1WithRSAEncryption {
				get {
					// Java sha1WithRSAEncryption becomes Sha1WithRSAEncryption.
					const string __id = "sha1WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha224WithRSAEncryption']"
			[Register ("sha224WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha224WithRSAEncryption {
				get {
					// Java sha224WithRSAEncryption becomes Sha224WithRSAEncryption.
					const string __id = "sha224WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha256WithRSAEncryption']"
			[Register ("sha256WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha256WithRSAEncryption {
				get {
					// Java sha256WithRSAEncryption becomes Sha256WithRSAEncryption.
					const string __id = "sha256WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha384WithRSAEncryption']"
			[Register ("sha384WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha384WithRSAEncryption {
				get {
					// Java sha384WithRSAEncryption becomes Sha384WithRSAEncryption.
					const string __id = "sha384WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha512WithRSAEncryption']"
			[Register ("sha512WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha512WithRSAEncryption {
				get {
					// Java sha512WithRSAEncryption; two underscored variants follow and must not
					// be confused with it.
					const string __id = "sha512WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha512_224WithRSAEncryption']"
			[Register ("sha512_224WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha512224WithRSAEncryption {
				get {
					// Java sha512_224WithRSAEncryption; with the underscore dropped the C# name
					// reads Sha512224, but the key must keep the digits separated.
					const string __id = "sha512_224WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='sha512_256WithRSAEncryption']"
			[Register ("sha512_256WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Sha512256WithRSAEncryption {
				get {
					// Java sha512_256WithRSAEncryption becomes Sha512256WithRSAEncryption, by the
					// same rule as the entry above.
					const string __id = "sha512_256WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='signedAndEnvelopedData']"
			[Register ("signedAndEnvelopedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SignedAndEnvelopedData {
				get {
					// Java signedAndEnvelopedData becomes SignedAndEnvelopedData.
					const string __id = "signedAndEnvelopedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='signedData']"
			[Register ("signedData")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SignedData {
				get {
					// Java signedData becomes SignedData.
					const string __id = "signedData.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='srsaOAEPEncryptionSET']"
			[Register ("srsaOAEPEncryptionSET")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier SrsaOAEPEncryptionSET {
				get {
					// Java srsaOAEPEncryptionSET becomes SrsaOAEPEncryptionSET, keeping the inner
					// capitals.
					const string __id = "srsaOAEPEncryptionSET.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='x509Certificate']"
			[Register ("x509Certificate")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier X509Certificate {
				get {
					// Java x509Certificate; the C# property X509Certificate shares its name with
					// no type in this class, only with the field.
					const string __id = "x509Certificate.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='x509Crl']"
			[Register ("x509Crl")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier X509Crl {
				get {
					// Java x509Crl becomes X509Crl.
					const string __id = "x509Crl.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='x509certType']"
			[Register ("x509certType")]
			[global::System.Obsolete ("deprecated")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier X509certType {
				// Obsolete for C# callers; the Java read still happens on each access.
				get {
					// Java x509certType, lowercase c, a different name from x509Certificate above.
					const string __id = "x509certType.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='commonName']"
			[Register ("commonName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CommonName {
				get {
					// Java commonName becomes CommonName.
					const string __id = "commonName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='countryName']"
			[Register ("countryName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CountryName {
				get {
					// Java countryName becomes CountryName.
					const string __id = "countryName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='crlAccessMethod']"
			[Register ("crlAccessMethod")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier CrlAccessMethod {
				get {
					// Java crlAccessMethod; compare ocspAccessMethod further down.
					const string __id = "crlAccessMethod.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_SHA1']"
			[Register ("id_SHA1")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdSHA1 {
				get {
					// Java id_SHA1 becomes IdSHA1.
					const string __id = "id_SHA1.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ad']"
			[Register ("id_ad")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAd {
				get {
					// Java id_ad becomes IdAd, base of the id_ad family.
					const string __id = "id_ad.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ad_caIssuers']"
			[Register ("id_ad_caIssuers")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAdCaIssuers {
				get {
					// Java id_ad_caIssuers becomes IdAdCaIssuers.
					const string __id = "id_ad_caIssuers.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ad_ocsp']"
			[Register ("id_ad_ocsp")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAdOcsp {
				get {
					// Java id_ad_ocsp becomes IdAdOcsp.
					const string __id = "id_ad_ocsp.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_at_name']"
			[Register ("id_at_name")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAtName {
				get {
					// Java id_at_name becomes IdAtName.
					const string __id = "id_at_name.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_at_organizationIdentifier']"
			[Register ("id_at_organizationIdentifier")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAtOrganizationIdentifier {
				get {
					// Java id_at_organizationIdentifier becomes IdAtOrganizationIdentifier.
					const string __id = "id_at_organizationIdentifier.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_at_telephoneNumber']"
			[Register ("id_at_telephoneNumber")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdAtTelephoneNumber {
				get {
					// Java id_at_telephoneNumber becomes IdAtTelephoneNumber.
					const string __id = "id_at_telephoneNumber.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ce']"
			[Register ("id_ce")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdCe {
				get {
					// Java id_ce becomes IdCe.
					const string __id = "id_ce.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_ea_rsa']"
			[Register ("id_ea_rsa")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdEaRsa {
				get {
					// Java id_ea_rsa becomes IdEaRsa.
					const string __id = "id_ea_rsa.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_pe']"
			[Register ("id_pe")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdPe {
				get {
					// Java id_pe becomes IdPe.
					const string __id = "id_pe.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='id_pkix']"
			[Register ("id_pkix")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier IdPkix {
				get {
					// Java id_pkix becomes IdPkix.
					const string __id = "id_pkix.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='localityName']"
			[Register ("localityName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier LocalityName {
				get {
					// Java localityName becomes LocalityName.
					const string __id = "localityName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='ocspAccessMethod']"
			[Register ("ocspAccessMethod")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier OcspAccessMethod {
				get {
					// Java ocspAccessMethod becomes OcspAccessMethod.
					const string __id = "ocspAccessMethod.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='organization']"
			[Register ("organization")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Organization {
				get {
					// Java organization becomes Organization; organizationalUnitName follows as a
					// separate field.
					const string __id = "organization.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='organizationalUnitName']"
			[Register ("organizationalUnitName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier OrganizationalUnitName {
				get {
					// Java organizationalUnitName becomes OrganizationalUnitName.
					const string __id = "organizationalUnitName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='ripemd160']"
			[Register ("ripemd160")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Ripemd160 {
				get {
					// Java ripemd160 becomes Ripemd160.
					const string __id = "ripemd160.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='ripemd160WithRSAEncryption']"
			[Register ("ripemd160WithRSAEncryption")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Ripemd160WithRSAEncryption {
				get {
					// Java ripemd160WithRSAEncryption becomes Ripemd160WithRSAEncryption.
					const string __id = "ripemd160WithRSAEncryption.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509CertificateStructure.InterfaceConsts']/field[@name='stateOrProvinceName']"
			[Register ("stateOrProvinceName")]
			public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier StateOrProvinceName {
				// Last constant here; like every getter above, it performs a JNI static field read
				// each time it is called.
				get {
					// Java stateOrProvinceName becomes StateOrProvinceName.
					const string __id = "stateOrProvinceName.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;";
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
