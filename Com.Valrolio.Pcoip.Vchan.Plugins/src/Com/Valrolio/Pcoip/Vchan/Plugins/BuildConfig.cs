/*
 * Exposes the Java build-configuration class to managed code. Its build values are C# constants,
 * so callers read them at compile time with no JNI call. The static _members table resolves the
 * Java class once and serves class_ref, the threshold properties and the constructor. That peer
 * plumbing only matters when an instance is created or an existing Java object is wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins
{
	/// <summary>
	/// Automatically generated file. DO NOT MODIFY
	/// </summary>
	[Register ("com/valrolio/pcoip/vchan/plugins/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.valrolio.pcoip.vchan.plugins";


		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";


		[Register ("DEBUG")]
		public const bool Debug = (bool) false;


		[Register ("FLAVOR")]
		public const string Flavor = (string) "";


		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;


		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "0.1-SNAPSHOT";

		/// <summary>
		/// Shared JNI lookup table for this class: every property below and the constructor resolve
		/// the Java class through it, so the lookup is done once per process rather than per call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/BuildConfig", typeof (BuildConfig));

		internal static IntPtr class_ref {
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

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over and later releases the passed reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived managed type may already have bound a Java object before this body runs;
			// returning keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// The three steps must stay in order: allocate the Java object, bind its handle to
			// this wrapper (which takes over the local reference), then finish running the Java
			// constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
