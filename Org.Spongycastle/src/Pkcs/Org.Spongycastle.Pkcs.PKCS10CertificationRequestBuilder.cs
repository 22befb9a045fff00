/*
 * Wraps a Java PKCS#10 certification request builder so .NET code can drive it through JNI, and so
 * Java can call back into managed subclasses. Each public method turns its managed arguments into
 * JNI handles, invokes the Java method with the same name through the shared _members lookup, and
 * wraps the returned Java reference as a managed object. The attribute and option methods return a
 * builder, so calls can be chained before Build takes a content signer and yields the request. For
 * each method, a static cached delegate and an n_ callback carry calls made from Java back to the
 * virtual managed method, so managed overrides take effect.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/PKCS10CertificationRequestBuilder", DoNotGenerateAcw=true)]
	public class PKCS10CertificationRequestBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name; every constructor and method call
		/// below looks up its Java member through this one static instance, which all instances
		/// share.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/PKCS10CertificationRequestBuilder", typeof (PKCS10CertificationRequestBuilder));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that _members resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base class this type's member lookup, so base machinery resolves members
		/// against this Java class and not a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the base class uses for this level of the hierarchy; it must match the
		/// class named in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; both come from _members so they stay in step.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether it takes
		/// over the given reference or must leave it to the caller.
		/// </summary>
		protected PKCS10CertificationRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/constructor[@name='PKCS10CertificationRequestBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[2][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", "")]
		public unsafe PKCS10CertificationRequestBuilder (global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature that picks the Java constructor taking a subject name and public key
			// info.
			const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V";

			// A nonzero handle means a Java peer is already attached to this instance, so
			// returning here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Two argument slots on the stack; a null managed argument is sent to Java as a null
			// reference (IntPtr.Zero), not rejected here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [1] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
			// Creation runs in two phases: StartCreateInstance makes the Java object for this
			// instance's runtime type, SetHandle binds it to this wrapper and takes over the local
			// reference, and FinishCreateInstance then runs the constructor with the same
			// arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/constructor[@name='PKCS10CertificationRequestBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.pkcs.PKCS10CertificationRequestBuilder']]"
		[Register (".ctor", "(Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;)V", "")]
		public unsafe PKCS10CertificationRequestBuilder (global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder original) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature that picks the Java constructor that starts a new builder from an
			// existing one.
			const string __id = "(Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null original is passed on as a null Java reference; what Java does with it is up
			// to the Java constructor.
			__args [0] = new JniArgumentValue ((original == null) ? IntPtr.Zero : ((global::Java.Lang.Object) original).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of the single-value addAttribute; it stays
		/// null until the handler below first runs.
		/// </summary>
		static Delegate cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on AddAttribute; it creates the delegate on
		/// first use and returns the same one afterwards.
		/// </summary>
		static Delegate GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_);
			return cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// Runs when Java calls addAttribute on an object with a managed peer: it wraps the
		/// incoming handles without taking ownership (they belong to the Java caller), calls the
		/// virtual AddAttribute so any override runs, and returns the result as a JNI handle.
		/// </summary>
		static IntPtr n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrType, IntPtr native_attrValue)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var attrType = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_attrType, JniHandleOwnership.DoNotTransfer)!;
			var attrValue = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.IASN1Encodable> (native_attrValue, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.AddAttribute (attrType, attrValue);
			// Converts the managed result into a local reference for the Java caller to receive.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/method[@name='addAttribute' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.ASN1Encodable']]"
		[Register ("addAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;", "GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder AddAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType, global::Org.Spongycastle.Asn1.IASN1Encodable attrValue)
		{
			// Method name plus JNI signature; the signature is what separates this overload from
			// the array overload below.
			const string __id = "addAttribute.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((attrType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrType).Handle);
			__args [1] = new JniArgumentValue ((attrValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrValue).Handle);
			// Calls the Java method virtually; GetObject takes over the returned local reference
			// and gives back a managed builder wrapper for chaining.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the array overload of addAttribute, filled in lazily by the handler
		/// below.
		/// </summary>
		static Delegate cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the single-value handler, but bound to the array callback.
		/// </summary>
		static Delegate GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_);
			return cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// Java-to-managed path for the array overload: the Java array is copied into a new managed
		/// array, the virtual AddAttribute is called, and any element changes are then copied back
		/// into the Java array so the Java caller sees them.
		/// </summary>
		static IntPtr n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrType, IntPtr native_attrValues)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var attrType = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_attrType, JniHandleOwnership.DoNotTransfer)!;
			// A null Java array gives a null managed array here; in that case no copy back to Java
			// happens.
			var attrValues = (Org.Spongycastle.Asn1.IASN1Encodable[]?) JNIEnv.GetArray (native_attrValues, JniHandleOwnership.DoNotTransfer, typeof (Org.Spongycastle.Asn1.IASN1Encodable));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddAttribute (attrType, attrValues!));
			// Runs after the call, so changes the managed method made to the elements are written
			// back into the Java array before control returns to Java.
			if (attrValues != null) JNIEnv.CopyArray (attrValues, native_attrValues);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/method[@name='addAttribute' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.ASN1Encodable...']]"
		[Register ("addAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;", "GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder AddAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType, global::Org.Spongycastle.Asn1.IASN1Encodable[] attrValues)
		{
			// Selects the Java overload taking an array of encodable values for one attribute
			// type.
			const string __id = "addAttribute.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;";
			// Builds a Java array holding the managed elements; it is a separate copy, so the
			// finally block below must sync it back.
			IntPtr native_attrValues = JNIEnv.NewArray (attrValues);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((attrType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrType).Handle);
				// Passes the Java array handle itself; unlike the object arguments it needs no
				// null check here.
				__args [1] = new JniArgumentValue (native_attrValues);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder, taking over its local reference.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even if the Java call throws: Java-side changes to the elements are copied
				// back into the caller's array, then the temporary local reference is released;
				// skipped when no array was supplied.
				if (attrValues != null) {
					JNIEnv.CopyArray (native_attrValues, attrValues);
					JNIEnv.DeleteLocalRef (native_attrValues);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of build, created on first request.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on Build; creates the delegate once and reuses
		/// it.
		/// </summary>
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler ()
		{
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_ == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lorg_spongycastle_operator_ContentSigner_);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_;
		}

		/// <summary>
		/// Wraps the builder and the signer handles without taking ownership, calls the virtual
		/// Build so managed overrides run, and returns the request as a local JNI handle.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var signer = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IContentSigner> (native_signer, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Build (signer);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentSigner']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/pkcs/PKCS10CertificationRequest;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest Build (global::Org.Spongycastle.Operator.IContentSigner signer)
		{
			// Signature shows build takes a content signer and returns a certification request,
			// not a builder, so it ends a chain of attribute calls.
			const string __id = "build.(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/pkcs/PKCS10CertificationRequest;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null signer reaches Java as a null reference; any failure comes from the Java
			// side.
			__args [0] = new JniArgumentValue ((signer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes over the returned local reference and wraps it as the managed request type.
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the single-value setAttribute callback, filled lazily.
		/// </summary>
		static Delegate cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setAttribute, same create-once pattern as the other handlers.
		/// </summary>
		static Delegate GetSetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_);
			return cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// Mirrors the addAttribute callback: wraps handles without ownership, calls the virtual
		/// SetAttribute, and returns its result as a local handle.
		/// </summary>
		static IntPtr n_SetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrType, IntPtr native_attrValue)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var attrType = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_attrType, JniHandleOwnership.DoNotTransfer)!;
			var attrValue = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.IASN1Encodable> (native_attrValue, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.SetAttribute (attrType, attrValue);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.ASN1Encodable']]"
		[Register ("setAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;", "GetSetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder SetAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType, global::Org.Spongycastle.Asn1.IASN1Encodable attrValue)
		{
			// Method name plus signature; differs from the addAttribute identifier only in the
			// Java method name.
			const string __id = "setAttribute.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((attrType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrType).Handle);
			__args [1] = new JniArgumentValue ((attrValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrValue).Handle);
			// Virtual call into Java; the returned builder is wrapped for chaining just as in
			// AddAttribute.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the array overload of setAttribute.
		/// </summary>
		static Delegate cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the array setAttribute delegate on first use.
		/// </summary>
		static Delegate GetSetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_Handler ()
		{
			if (cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ == null)
				cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_);
			return cb_setAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_;
		}

		/// <summary>
		/// Copies the Java array into a managed one, calls the virtual SetAttribute, then writes
		/// element changes back so the Java caller sees them.
		/// </summary>
		static IntPtr n_SetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrType, IntPtr native_attrValue)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var attrType = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_attrType, JniHandleOwnership.DoNotTransfer)!;
			// Null Java array maps to a null managed array, which also skips the copy back below.
			var attrValue = (Org.Spongycastle.Asn1.IASN1Encodable[]?) JNIEnv.GetArray (native_attrValue, JniHandleOwnership.DoNotTransfer, typeof (Org.Spongycastle.Asn1.IASN1Encodable));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAttribute (attrType, attrValue!));
			// Copy back happens after the managed call so any element changes it made reach the
			// Java array.
			if (attrValue != null) JNIEnv.CopyArray (attrValue, native_attrValue);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='org.spongycastle.asn1.ASN1Encodable...']]"
		[Register ("setAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;", "GetSetAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder SetAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType, global::Org.Spongycastle.Asn1.IASN1Encodable[] attrValue)
		{
			// Selects the Java setAttribute overload that takes an array of encodable values.
			const string __id = "setAttribute.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;";
			// Temporary Java copy of the managed array; its local reference is released in the
			// finally block.
			IntPtr native_attrValue = JNIEnv.NewArray (attrValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((attrType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrType).Handle);
				// Array handle passed straight through; object arguments are null-checked, this
				// one is not.
				__args [1] = new JniArgumentValue (native_attrValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder, taking over the local reference.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Always runs: Java-side element changes are copied into the caller's array and
				// the temporary reference freed, but only when an array was given.
				if (attrValue != null) {
					JNIEnv.CopyArray (native_attrValue, attrValue);
					JNIEnv.DeleteLocalRef (native_attrValue);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setLeaveOffEmptyAttributes.
		/// </summary>
		static Delegate cb_setLeaveOffEmptyAttributes_Z;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate; its signature takes a bool rather than a handle for the
		/// flag.
		/// </summary>
		static Delegate GetSetLeaveOffEmptyAttributes_ZHandler ()
		{
			if (cb_setLeaveOffEmptyAttributes_Z == null)
				cb_setLeaveOffEmptyAttributes_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetLeaveOffEmptyAttributes_Z);
			return cb_setLeaveOffEmptyAttributes_Z;
		}

		/// <summary>
		/// The flag arrives as a plain bool, so only the builder needs unwrapping before the
		/// virtual method is called.
		/// </summary>
		static IntPtr n_SetLeaveOffEmptyAttributes_Z (IntPtr jnienv, IntPtr native__this, bool leaveOffEmpty)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.SetLeaveOffEmptyAttributes (leaveOffEmpty);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS10CertificationRequestBuilder']/method[@name='setLeaveOffEmptyAttributes' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLeaveOffEmptyAttributes", "(Z)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;", "GetSetLeaveOffEmptyAttributes_ZHandler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder SetLeaveOffEmptyAttributes (bool leaveOffEmpty)
		{
			// Signature takes a Java boolean (Z) and returns the builder.
			const string __id = "setLeaveOffEmptyAttributes.(Z)Lorg/spongycastle/pkcs/PKCS10CertificationRequestBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool goes into the argument slot directly; no handle conversion or null check
			// applies.
			__args [0] = new JniArgumentValue (leaveOffEmpty);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned builder so the option call can be chained with the attribute
			// methods before Build.
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
