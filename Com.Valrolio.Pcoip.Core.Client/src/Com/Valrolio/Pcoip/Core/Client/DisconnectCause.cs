/*
 * Exposes a Java enum of disconnect-cause constants to C# through JNI. Each static property reads
 * one constant from the Java class's static fields, and each method forwards to a Java method of
 * the same class. All lookups go through the shared _members table, which is keyed by the JNI
 * class name and resolves fields and methods from name-plus-signature strings. Java results come
 * back as local references that Java.Lang.Object.GetObject or JNIEnv.GetArray wrap and take over
 * through TransferLocalRef. None of the getters stores its result, so each access calls into JNI
 * again; causes are reached by constant name (ValueOf), by int (GetValue) or as a whole set
 * (Values), and are read back through CauseId and IsManual.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace Com.Valrolio.Pcoip.Core.Client
{
	/// <summary>
	/// Sealed wrapper over the existing Java enum class. DoNotGenerateAcw=true means no Android
	/// callable wrapper is emitted for this type, so the Java class is used as it is.
	/// </summary>
	[global::Android.Runtime.Register("com/valrolio/pcoip/core/client/DisconnectCause", DoNotGenerateAcw=true)]
	public sealed class DisconnectCause : global::Java.Lang.Enum {

			/// <summary>
			/// The Register name is the Java field name. It must be spelled exactly like the field
			/// part of the lookup string in the getter below. The managed name drops the
			/// underscores and capitalises each word, so DEVICE_BROKER_DISCONNECT becomes
			/// DeviceBrokerDisconnect, and every property in this run follows the same pairing.
			/// </summary>
			[global::Android.Runtime.Register ("DEVICE_BROKER_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceBrokerDisconnect {
				get {
					// The lookup key joins the Java field name and its JNI type descriptor with a
					// dot. In
					// "DEVICE_BROKER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;"
					// the part before the dot picks the static field, and "L...;" says it holds an
					// object of this same class. GetObjectValue yields a local reference, and
					// TransferLocalRef lets GetObject take it over and release it, so the handle
					// must not be used or deleted here afterwards.
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_BROKER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_CERTIFICATE_REJECTED_INVALID")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceCertificateRejectedInvalid {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_CERTIFICATE_REJECTED_INVALID.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_CERTIFICATE_REJECTED_LEGACY")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceCertificateRejectedLegacy {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_CERTIFICATE_REJECTED_LEGACY.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_CERTIFICATE_TOO_WEAK")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceCertificateTooWeak {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_CERTIFICATE_TOO_WEAK.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_GPIO_MANUAL_USER_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceGpioManualUserDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_GPIO_MANUAL_USER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_HOSTNAME_NOT_RESOLVABLE")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceHostnameNotResolvable {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_HOSTNAME_NOT_RESOLVABLE.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_ENCRYPTION_MISMATCH")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalEncryptionMismatch {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_ENCRYPTION_MISMATCH.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_INCOMPATIBLE_VIDEO_DRIVER_VERSION")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalIncompatibleVideoDriverVersion {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_INCOMPATIBLE_VIDEO_DRIVER_VERSION.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_MEDIA_OPEN_TIMEOUT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalMediaOpenTimeout {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_MEDIA_OPEN_TIMEOUT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_PCOIP_LOST")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalPcoipLost {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_PCOIP_LOST.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_PCOIP_OPEN_TIMEOUT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalPcoipOpenTimeout {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_PCOIP_OPEN_TIMEOUT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_CLOSED_AES_DISABLED")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigClosedAesDisabled {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_CLOSED_AES_DISABLED.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_KEEPALIVE_FAILURE")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigKeepaliveFailure {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_KEEPALIVE_FAILURE.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_NEGOTIATION_COMPLETE")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigNegotiationComplete {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_NEGOTIATION_COMPLETE.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_XML_INVALID_HELLO")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigXmlInvalidHello {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_XML_INVALID_HELLO.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_XML_INVALID_VERSION")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigXmlInvalidVersion {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_XML_INVALID_VERSION.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_XML_INVALID_XML_SENT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigXmlInvalidXmlSent {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_XML_INVALID_XML_SENT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_XML_RECEIVED_FAIL")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigXmlReceivedFail {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_XML_RECEIVED_FAIL.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_XML_REJECT_TO_SERVER")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigXmlRejectToServer {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_XML_REJECT_TO_SERVER.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_INTERNAL_SSIG_XML_TOO_MANY_REJECTS")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceInternalSsigXmlTooManyRejects {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_INTERNAL_SSIG_XML_TOO_MANY_REJECTS.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_ONESIGN_USER_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceOnesignUserDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_ONESIGN_USER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_OSD_MANUAL_USER_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceOsdManualUserDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_OSD_MANUAL_USER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_PWR_SLEEP_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DevicePwrSleepDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_PWR_SLEEP_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_SCARD_MANUAL_USER_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceScardManualUserDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_SCARD_MANUAL_USER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("DEVICE_WEB_MANUAL_ADMIN_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause DeviceWebManualAdminDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("DEVICE_WEB_MANUAL_ADMIN_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// From here the Java field names start with HOST_ rather than DEVICE_, but the pattern
			/// is unchanged. To add a constant, copy a block and change both the Register name and
			/// the lookup string. A misspelt lookup string still compiles, but it fails at run time
			/// the first time that property is read.
			/// </summary>
			[global::Android.Runtime.Register ("HOST_BROKER_GENERIC")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostBrokerGeneric {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_BROKER_GENERIC.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_BROKER_INTERNAL_SERVER_FAILURE")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostBrokerInternalServerFailure {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_BROKER_INTERNAL_SERVER_FAILURE.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_BROKER_MANUAL_ADMIN_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostBrokerManualAdminDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_BROKER_MANUAL_ADMIN_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_BROKER_MANUAL_USER_LOGOUT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostBrokerManualUserLogout {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_BROKER_MANUAL_USER_LOGOUT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_BROKER_RECONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostBrokerReconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_BROKER_RECONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_BROKER_SESSION_EXPIRY_TIMEOUT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostBrokerSessionExpiryTimeout {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_BROKER_SESSION_EXPIRY_TIMEOUT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_DRIVER_INCOMPATIBLE_DRIVER_VERSION")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostDriverIncompatibleDriverVersion {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_DRIVER_INCOMPATIBLE_DRIVER_VERSION.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOST_DRIVER_MANUAL_USER_DISCONNECT")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause HostDriverManualUserDisconnect {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("HOST_DRIVER_MANUAL_USER_DISCONNECT.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The shown code gives NONE no special handling; it is one more static field read the
			/// same way as the others.
			/// </summary>
			[global::Android.Runtime.Register ("NONE")]
			public static global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause None {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (_members.StaticFields.GetObjectValue ("NONE.Lcom/valrolio/pcoip/core/client/DisconnectCause;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		/// <summary>
		/// Hides the base class's class_ref, so code that asks this type for its Java class gets
		/// the DisconnectCause class handle from _members. It is the same handle that
		/// ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Interop runtime this class's member table. The attributes only hide the
		/// property from debugger and editor listings and silence a trimming warning.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "1) This should never happen as we're instantiating existing concrete type. 2) This is how JNI works. We have to instantiate type we don't know about. Alternative is to not support these Java types at all which equals to not allowing Java apps calls from native code and for this same reason we can't apply annotation DynamicallyAccessedMembers to ThresholdType because the type is also returned from native code.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass, ThresholdType, class_ref and JniPeerMembers are all derived from
		/// _members, so they always agree on which Java class and managed type this wrapper belongs
		/// to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "1) This should never happen as we're instantiating existing concrete type. 2) This is how JNI works. We have to instantiate type we don't know about. Alternative is to not support these Java types at all which equals to not allowing Java apps calls from native code and for this same reason we can't apply annotation DynamicallyAccessedMembers to ThresholdType because the type is also returned from native code.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "1) This should never happen as we're instantiating existing concrete type. 2) This is how JNI works. We have to instantiate type we don't know about. Alternative is to not support these Java types at all which equals to not allowing Java apps calls from native code and for this same reason we can't apply annotation DynamicallyAccessedMembers to ThresholdType because the type is also returned from native code.")]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(DisconnectCause) passed in when _members was built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Takes an existing Java object reference and lets the base class handle it according to
		/// transfer. The constructor is internal and has an empty body, so code outside this
		/// assembly cannot create values; they arrive by wrapping references Java already holds, as
		/// GetObject does in the getters and methods here.
		/// </summary>
		internal DisconnectCause (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the JNI class name to this managed type, and every field read and method call in
		/// the class resolves through it. As a static readonly field, it is set in the type
		/// initializer before any static property or method body here runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/DisconnectCause", typeof (DisconnectCause));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		public unsafe int CauseId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisconnectCause']/method[@name='getCauseId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCauseId", "()I", "")]
			get {
				// __id joins the Java method name with its JNI signature. "()I" means no
				// parameters and an int result, and it must match the Java declaration exactly or
				// the method lookup fails at run time.
				const string __id = "getCauseId.()I";
				try {

					// Passes null arguments because the Java method takes none. The int comes
					// straight back from Java, so the number each cause carries is decided by the
					// Java enum and not by this wrapper.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		public unsafe bool IsManual {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisconnectCause']/method[@name='isManual' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isManual", "()Z", "")]
			get {
				// Z is the JNI descriptor for boolean, so this names a no-argument Java method
				// that returns a boolean.
				const string __id = "isManual.()Z";
				try {

					// The Java boolean is returned as a C# bool. Which causes count as manual is
					// decided entirely on the Java side.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisconnectCause']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getValue", "(I)Lcom/valrolio/pcoip/core/client/DisconnectCause;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause GetValue (int causeId)
		{
			// The signature "(I)L...;" means one int goes in and one DisconnectCause reference
			// comes out; the call is static, so no instance takes part.
			const string __id = "getValue.(I)Lcom/valrolio/pcoip/core/client/DisconnectCause;";
			try {
				// One stack slot holds the single int argument. The pointer is only used during
				// the synchronous call below, so stack memory that ends with the method is enough.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (causeId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A null Java result arrives as a zero handle, and GetObject turns that into a
				// null return rather than throwing here. Which ints Java maps to a constant is not
				// decided in this method.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisconnectCause']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/DisconnectCause;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause ValueOf (string name)
		{
			// The Java string is created before the try, so the finally only ever deletes a
			// reference that exists. It has to be freed by hand because it is passed as a bare
			// handle that no wrapper takes over.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/valrolio/pcoip/core/client/DisconnectCause;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf matches the exact constant name. So ValueOf("NONE") gives
				// the NONE constant, while ValueOf("None"), the managed property name, matches
				// nothing and makes Java throw IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the call succeeds or a Java exception propagates, so the local
				// reference to the name is released either way. JNI local references are limited
				// per frame, so calling in a loop without this would keep piling them up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='DisconnectCause']/method[@name='values' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface type is based on the Java declaration. It does not depend on the managed wrapper type.")]
		[global::Android.Runtime.Register ("values", "()[Lcom/valrolio/pcoip/core/client/DisconnectCause;", "")]
		public static unsafe global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause[] Values ()
		{
			const string __id = "values.()[Lcom/valrolio/pcoip/core/client/DisconnectCause;";
			try {
				// values() takes no arguments, so null is passed, and Java returns a reference to
				// an array of the constants.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// JNIEnv.GetArray builds a managed array of DisconnectCause wrappers from the Java
				// array, using the element type given as its last argument. TransferLocalRef lets
				// it release the Java array reference, and the cast is needed because GetArray
				// returns System.Array.
				return (global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valrolio.Pcoip.Core.Client.DisconnectCause));
			} finally {
			}
		}
	}
}
