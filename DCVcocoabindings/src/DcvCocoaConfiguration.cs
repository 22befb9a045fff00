/*
 * Wraps a native Objective-C DcvCocoaConfiguration object so managed code can read and write its
 * connection and display settings: host, ports, transport choice, proxy, custom channels,
 * certificate store, image scaling and related flags. Each property accessor sends the matching
 * Objective-C selector through the Messaging helpers and converts values across the boundary:
 * CFString for strings, CFArray and NSArray for channel arrays, Runtime.GetNSObject for the proxy,
 * and plain casts for enums and numbers. Every accessor branches on IsDirectBinding, which each
 * constructor sets. Selector handles are looked up once into static fields and reused on every
 * call.
 */
using System;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreGraphics;
using ApiDefinitions;
using DCVcocoabindings;
using CoreFoundation;

namespace DCVcocoabindings {
	/// <summary>
	/// Maps this managed type onto the existing native class named DcvCocoaConfiguration, so the
	/// runtime wraps that class rather than creating a new Objective-C class.
	/// </summary>
	[Register("DcvCocoaConfiguration", true)]
	public unsafe class DcvCocoaConfiguration : NSObject {
		
		const string selAlpnVersions = "alpnVersions";
		const string selCertificateStore = "certificateStore";
		const string selCustomChannels = "customChannels";
		const string selEnableTimezoneRedirection = "enableTimezoneRedirection";
		const string selHost = "host";
		const string selImageScaling = "imageScaling";
		const string selLogQuicStatsPeriodMs = "logQuicStatsPeriodMs";
		const string selProxy = "proxy";
		const string selQuicPort = "quicPort";
		const string selSetAlpnVersions_ = "setAlpnVersions:";
		const string selSetCertificateStore_ = "setCertificateStore:";
		const string selSetCustomChannels_ = "setCustomChannels:";
		const string selSetEnableTimezoneRedirection_ = "setEnableTimezoneRedirection:";
		const string selSetHost_ = "setHost:";
		const string selSetImageScaling_ = "setImageScaling:";
		const string selSetLogQuicStatsPeriodMs_ = "setLogQuicStatsPeriodMs:";
		const string selSetProxy_ = "setProxy:";
		const string selSetQuicPort_ = "setQuicPort:";
		const string selSetTransportSelection_ = "setTransportSelection:";
		const string selSetWebPort_ = "setWebPort:";
		const string selSetWebUrlPath_ = "setWebUrlPath:";
		const string selTransportSelection = "transportSelection";
		const string selWebPort = "webPort";
		const string selWebUrlPath = "webUrlPath";

		/// <summary>
		/// Resolved once, when the type is first used, and handed back through ClassHandle so the
		/// runtime knows which native class to allocate and wrap.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("DcvCocoaConfiguration");

		/// <summary>
		/// Passing NSObjectFlag.Empty to the base skips its default initialisation, so this
		/// constructor can send init itself. The direct path messages the allocated object, and the
		/// other path sends init to the superclass implementation. InitializeHandle then stores the
		/// pointer that init returns, with "init" given as the selector name for error reporting.
		/// </summary>
		[Export("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public DcvCocoaConfiguration () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type's assembly is Messaging.this_assembly; a derived
			// type from elsewhere gets false, and every accessor then uses objc_msgSendSuper so
			// its own overrides of exported members are not re-entered from the native side.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		/// <summary>
		/// For derived types that perform their own native initialisation; only IsDirectBinding is
		/// set here, and no init message is sent.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DcvCocoaConfiguration (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps a native object that already exists, given its pointer; no init is sent, so the
		/// object keeps whatever state the native side gave it.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DcvCocoaConfiguration (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		public override IntPtr ClassHandle => class_ptr;

		/// <summary>
		/// Selector handles are registered once and shared by all instances, so no accessor has to
		/// look up a selector name on each call.
		/// </summary>
		static readonly IntPtr selAlpnVersionsHandle = Selector.GetHandle ("alpnVersions");
		static readonly IntPtr selCertificateStoreHandle = Selector.GetHandle ("certificateStore");
		static readonly IntPtr selCustomChannelsHandle = Selector.GetHandle ("customChannels");
		static readonly IntPtr selEnableTimezoneRedirectionHandle = Selector.GetHandle ("enableTimezoneRedirection");
		static readonly IntPtr selHostHandle = Selector.GetHandle ("host");
		static readonly IntPtr selImageScalingHandle = Selector.GetHandle ("imageScaling");
		static readonly IntPtr selLogQuicStatsPeriodMsHandle = Selector.GetHandle ("logQuicStatsPeriodMs");
		static readonly IntPtr selProxyHandle = Selector.GetHandle ("proxy");
		static readonly IntPtr selQuicPortHandle = Selector.GetHandle ("quicPort");
		static readonly IntPtr selSetAlpnVersions_Handle = Selector.GetHandle ("setAlpnVersions:");
		static readonly IntPtr selSetCertificateStore_Handle = Selector.GetHandle ("setCertificateStore:");
		static readonly IntPtr selSetCustomChannels_Handle = Selector.GetHandle ("setCustomChannels:");
		static readonly IntPtr selSetEnableTimezoneRedirection_Handle = Selector.GetHandle ("setEnableTimezoneRedirection:");
		static readonly IntPtr selSetHost_Handle = Selector.GetHandle ("setHost:");
		static readonly IntPtr selSetImageScaling_Handle = Selector.GetHandle ("setImageScaling:");
		static readonly IntPtr selSetLogQuicStatsPeriodMs_Handle = Selector.GetHandle ("setLogQuicStatsPeriodMs:");
		static readonly IntPtr selSetProxy_Handle = Selector.GetHandle ("setProxy:");
		static readonly IntPtr selSetQuicPort_Handle = Selector.GetHandle ("setQuicPort:");
		static readonly IntPtr selSetTransportSelection_Handle = Selector.GetHandle ("setTransportSelection:");
		static readonly IntPtr selSetWebPort_Handle = Selector.GetHandle ("setWebPort:");
		static readonly IntPtr selSetWebUrlPath_Handle = Selector.GetHandle ("setWebUrlPath:");
		static readonly IntPtr selTransportSelectionHandle = Selector.GetHandle ("transportSelection");
		static readonly IntPtr selWebPortHandle = Selector.GetHandle ("webPort");
		static readonly IntPtr selWebUrlPathHandle = Selector.GetHandle ("webUrlPath");
		/// <summary>
		/// The getter turns the returned native string into a managed string with
		/// CFString.FromHandle. The setter makes a temporary native string, passes it, then
		/// releases it.
		/// </summary>
		[Export ("alpnVersions", ArgumentSemantic.Retain)]
		public virtual string AlpnVersions {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selAlpnVersionsHandle));
				} else {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selAlpnVersionsHandle));
				}
			}
			set {
				global::System.IntPtr native_value = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, selSetAlpnVersions_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetAlpnVersions_Handle, native_value);
				}
				// Releasing straight after the call is safe because the property is declared with
				// retain semantics, so the native object holds its own reference.
				CFString.ReleaseNative (native_value);
			}
		}
		
		[Export ("certificateStore", ArgumentSemantic.Retain)]
		public virtual string CertificateStore {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selCertificateStoreHandle));
				} else {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selCertificateStoreHandle));
				}
			}
			set {
				global::System.IntPtr native_value = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, selSetCertificateStore_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetCertificateStore_Handle, native_value);
				}
				CFString.ReleaseNative (native_value);
			}
		}
		
		[Export ("customChannels", ArgumentSemantic.Retain)]
		public virtual DcvCocoaCustomChannel [] CustomChannels {
			// CFArray.ArrayFromHandle builds a managed array of DcvCocoaCustomChannel wrappers,
			// one per element of the native array the getter returns.
			get { return (DcvCocoaCustomChannel[]) (IsDirectBinding ? CFArray.ArrayFromHandle<DcvCocoaCustomChannel> (Messaging.IntPtr_objc_msgSend (Handle, selCustomChannelsHandle)) : CFArray.ArrayFromHandle<DcvCocoaCustomChannel> (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selCustomChannelsHandle))); }
			set {
				// A null managed array stays null rather than becoming an empty NSArray; otherwise
				// a temporary NSArray is built from the channel objects.
				NSArray nsa_value = value == null ? null : NSArray.FromNSObjects<DcvCocoaCustomChannel> (value);
				if (IsDirectBinding) { Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetCustomChannels_Handle, nsa_value.GetHandle ()); } else { Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetCustomChannels_Handle, nsa_value.GetHandle ()); }
				// Only the temporary managed NSArray wrapper is disposed; the native property
				// retains the array it was given.
				if (nsa_value != null)
					nsa_value.Dispose ();
			}
		}
		
		/// <summary>
		/// Plain boolean flag passed as-is in both directions, with no conversion or ownership to
		/// manage.
		/// </summary>
		[Export ("enableTimezoneRedirection")]
		public virtual bool EnableTimezoneRedirection {
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (Handle, selEnableTimezoneRedirectionHandle);
				} else {
					return Messaging.bool_objc_msgSendSuper (SuperHandle, selEnableTimezoneRedirectionHandle);
				}
			}
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (Handle, selSetEnableTimezoneRedirection_Handle, value);
				} else {
					Messaging.void_objc_msgSendSuper_bool (SuperHandle, selSetEnableTimezoneRedirection_Handle, value);
				}
			}
		}
		
		[Export ("host", ArgumentSemantic.Retain)]
		public virtual string Host {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selHostHandle));
				} else {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selHostHandle));
				}
			}
			// Unlike the other string setters, Host rejects null with ArgumentNullException before
			// any native call, so this setter can never clear the host.
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				global::System.IntPtr native_value = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, selSetHost_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetHost_Handle, native_value);
				}
				CFString.ReleaseNative (native_value);
			}
		}
		
		/// <summary>
		/// The enum crosses the boundary as a 32-bit unsigned value and is cast both ways; a native
		/// value that no enum member names still comes back as that raw number.
		/// </summary>
		[Export ("imageScaling", ArgumentSemantic.Assign)]
		public virtual DcvCocoaScaling ImageScaling {
			get {
				if (IsDirectBinding) {
					return (DcvCocoaScaling) Messaging.UInt32_objc_msgSend (Handle, selImageScalingHandle);
				} else {
					return (DcvCocoaScaling) Messaging.UInt32_objc_msgSendSuper (SuperHandle, selImageScalingHandle);
				}
			}
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UInt32 (Handle, selSetImageScaling_Handle, (uint) value);
				} else {
					Messaging.void_objc_msgSendSuper_UInt32 (SuperHandle, selSetImageScaling_Handle, (uint) value);
				}
			}
		}
		
		/// <summary>
		/// nuint is pointer-sized, so the value is 64 bits wide on a 64-bit process and 32 bits on
		/// a 32-bit one.
		/// </summary>
		[Export ("logQuicStatsPeriodMs")]
		public virtual nuint LogQuicStatsPeriodMs {
			get {
				if (IsDirectBinding) {
					return (nuint)Messaging.UIntPtr_objc_msgSend (Handle, selLogQuicStatsPeriodMsHandle);
				} else {
					return (nuint)Messaging.UIntPtr_objc_msgSendSuper (SuperHandle, selLogQuicStatsPeriodMsHandle);
				}
			}
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UIntPtr (Handle, selSetLogQuicStatsPeriodMs_Handle, (nuint)value);
				} else {
					Messaging.void_objc_msgSendSuper_UIntPtr (SuperHandle, selSetLogQuicStatsPeriodMs_Handle, (nuint)value);
				}
			}
		}
		
		/// <summary>
		/// The getter uses Runtime.GetNSObject to reuse or create a managed DcvCocoaProxyConfig for
		/// the returned pointer. The setter passes the handle of the given proxy object, and the
		/// native property retains it.
		/// </summary>
		[Export ("proxy", ArgumentSemantic.Retain)]
		public virtual DcvCocoaProxyConfig Proxy {
			get { return Runtime.GetNSObject<DcvCocoaProxyConfig> (IsDirectBinding ? Messaging.IntPtr_objc_msgSend (this.Handle, selProxyHandle) : Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selProxyHandle)); }
			set { if (IsDirectBinding) { Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetProxy_Handle, value.GetHandle ()); } else { Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetProxy_Handle, value.GetHandle ()); } }
		}
		
		/// <summary>
		/// Sent as a 16-bit unsigned value, so the managed type already limits ports to 0–65535;
		/// the value itself gets no further range check.
		/// </summary>
		[Export ("quicPort")]
		public virtual ushort QuicPort {
			get {
				if (IsDirectBinding) {
					return Messaging.UInt16_objc_msgSend (Handle, selQuicPortHandle);
				} else {
					return Messaging.UInt16_objc_msgSendSuper (SuperHandle, selQuicPortHandle);
				}
			}
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UInt16 (Handle, selSetQuicPort_Handle, value);
				} else {
					Messaging.void_objc_msgSendSuper_UInt16 (SuperHandle, selSetQuicPort_Handle, value);
				}
			}
		}
		
		/// <summary>
		/// Sent as a 32-bit unsigned value, just as ImageScaling is; the cast keeps any numeric
		/// value even when it has no enum name.
		/// </summary>
		[Export ("transportSelection", ArgumentSemantic.Assign)]
		public virtual DcvCocoaTransportSelection TransportSelection {
			get {
				if (IsDirectBinding) {
					return (DcvCocoaTransportSelection) Messaging.UInt32_objc_msgSend (Handle, selTransportSelectionHandle);
				} else {
					return (DcvCocoaTransportSelection) Messaging.UInt32_objc_msgSendSuper (SuperHandle, selTransportSelectionHandle);
				}
			}
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UInt32 (Handle, selSetTransportSelection_Handle, (uint) value);
				} else {
					Messaging.void_objc_msgSendSuper_UInt32 (SuperHandle, selSetTransportSelection_Handle, (uint) value);
				}
			}
		}
		
		/// <summary>
		/// Same 16-bit handling as QuicPort; the two ports are stored as separate native
		/// properties.
		/// </summary>
		[Export ("webPort")]
		public virtual ushort WebPort {
			get {
				if (IsDirectBinding) {
					return Messaging.UInt16_objc_msgSend (Handle, selWebPortHandle);
				} else {
					return Messaging.UInt16_objc_msgSendSuper (SuperHandle, selWebPortHandle);
				}
			}
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UInt16 (Handle, selSetWebPort_Handle, value);
				} else {
					Messaging.void_objc_msgSendSuper_UInt16 (SuperHandle, selSetWebPort_Handle, value);
				}
			}
		}
		
		/// <summary>
		/// Follows the AlpnVersions pattern, with a temporary native string released after the
		/// setter call; unlike Host, the setter has no null check.
		/// </summary>
		[Export ("webUrlPath", ArgumentSemantic.Retain)]
		public virtual string WebUrlPath {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selWebUrlPathHandle));
				} else {
					return CFString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selWebUrlPathHandle));
				}
			}
			set {
				global::System.IntPtr native_value = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, selSetWebUrlPath_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetWebUrlPath_Handle, native_value);
				}
				CFString.ReleaseNative (native_value);
			}
		}
	}
}
