using ObjCRuntime;
using Foundation;
using System;
using System.ComponentModel;
#pragma warning disable 169

namespace Vallenor.Upsparkle {
	// @interface SUAppcast : NSObject
	[Register ("SUAppcast", true)]
	public unsafe class SUAppcast : NSObject {
		const string selCopyWithoutDeltaUpdates = "copyWithoutDeltaUpdates";
		const string selFetchAppcastFromURL_CompletionBlock_ = "fetchAppcastFromURL:completionBlock:";
		const string selHttpHeaders = "httpHeaders";
		const string selItems = "items";
		const string selSetHttpHeaders_ = "setHttpHeaders:";
		const string selSetUserAgentString_ = "setUserAgentString:";
		const string selUserAgentString = "userAgentString";

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public SUAppcast () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected SUAppcast (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal SUAppcast (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("fetchAppcastFromURL:completionBlock:")]
		public virtual void FetchAppcastFromURL (NSUrl url, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V0))] Action<NSError> err)
		{
			if (url == null)
				throw new ArgumentNullException ("url");
			if (err == null)
				throw new ArgumentNullException ("err");
			BlockLiteral *__err_ptr_;
			BlockLiteral __err_block_;
			__err_block_ = new BlockLiteral ();
			__err_ptr_ = &__err_block_;
			__err_block_.SetupBlock (ObjCRuntime.Trampolines.SDActionArity1V0.Handler, err);
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, selFetchAppcastFromURL_CompletionBlock_Handle, url.Handle, (IntPtr) __err_ptr_);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, selFetchAppcastFromURL_CompletionBlock_Handle, url.Handle, (IntPtr) __err_ptr_);
			}
			__err_ptr_->CleanupBlock ();
		}

		public virtual SUAppcast CopyWithoutDeltaUpdates {
			[Export ("copyWithoutDeltaUpdates")]
			get {
				if (IsDirectBinding) {
					return global::ObjCRuntime.Runtime.GetNSObject<SUAppcast> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, selCopyWithoutDeltaUpdatesHandle));
				} else {
					return global::ObjCRuntime.Runtime.GetNSObject<SUAppcast> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selCopyWithoutDeltaUpdatesHandle));
				}
			}
		}

		public virtual NSDictionary HttpHeaders {
			[Export ("httpHeaders", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return global::ObjCRuntime.Runtime.GetNSObject<NSDictionary> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, selHttpHeadersHandle));
				} else {
					return global::ObjCRuntime.Runtime.GetNSObject<NSDictionary> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selHttpHeadersHandle));
				}
			}
			[Export ("setHttpHeaders:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetHttpHeaders_Handle, value.Handle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetHttpHeaders_Handle, value.Handle);
				}
			}
		}

		public virtual NSObject [] Items {
			[Export ("items", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSArray.ArrayFromHandle<NSObject> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, selItemsHandle));
				} else {
					return NSArray.ArrayFromHandle<NSObject> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selItemsHandle));
				}
			}
		}

		public virtual string UserAgentString {
			[Export ("userAgentString")]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, selUserAgentStringHandle));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selUserAgentStringHandle));
				}
			}
			[Export ("setUserAgentString:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var nsvalue = NSString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetUserAgentString_Handle, nsvalue);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetUserAgentString_Handle, nsvalue);
				}
				NSString.ReleaseNative (nsvalue);
			}
		}
		static readonly IntPtr class_ptr = Class.GetHandle ("SUAppcast");
		static readonly IntPtr selCopyWithoutDeltaUpdatesHandle = Selector.GetHandle ("copyWithoutDeltaUpdates");
		static readonly IntPtr selFetchAppcastFromURL_CompletionBlock_Handle = Selector.GetHandle ("fetchAppcastFromURL:completionBlock:");
		static readonly IntPtr selHttpHeadersHandle = Selector.GetHandle ("httpHeaders");
		static readonly IntPtr selItemsHandle = Selector.GetHandle ("items");
		static readonly IntPtr selSetHttpHeaders_Handle = Selector.GetHandle ("setHttpHeaders:");
		static readonly IntPtr selSetUserAgentString_Handle = Selector.GetHandle ("setUserAgentString:");
		static readonly IntPtr selUserAgentStringHandle = Selector.GetHandle ("userAgentString");

		public override IntPtr ClassHandle { get { return class_ptr; } }
	}

}
