/*
 * Gives the abstract DVCSRequestBuilder a concrete managed subclass, registered under the same
 * Java class name, so a Java object can be wrapped from just a handle and ownership flag.
 * DoNotGenerateAcw stops the build from emitting a Java wrapper class for it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.Dvcs;

namespace Org.Spongycastle.Dvcs
{
    [global::Android.Runtime.Register ("org/spongycastle/dvcs/DVCSRequestBuilder", DoNotGenerateAcw=true)]
    internal class DVCSRequestBuilderInvoker : global::Org.Spongycastle.Dvcs.DVCSRequestBuilder {
        /// <summary>
        /// Keyed to the invoker type, so ThresholdType below reports DVCSRequestBuilderInvoker
        /// rather than the abstract base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/dvcs/DVCSRequestBuilder", typeof (DVCSRequestBuilderInvoker));

        public DVCSRequestBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
