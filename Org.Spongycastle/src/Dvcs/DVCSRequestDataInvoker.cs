/*
 * Gives the abstract DVCSRequestData a concrete managed class under the same Java name, so a Java
 * instance known only by handle can still be wrapped. Its own _members table makes ThresholdType
 * report the invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Asn1.Dvcs;

namespace Org.Spongycastle.Dvcs
{
   
    [global::Android.Runtime.Register ("org/spongycastle/dvcs/DVCSRequestData", DoNotGenerateAcw=true)]
    internal unsafe class DVCSRequestDataInvoker : global::Org.Spongycastle.Dvcs.DVCSRequestData {
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/dvcs/DVCSRequestData", typeof (DVCSRequestDataInvoker));

        /// <summary>
        /// Wraps an existing Java reference only; this type has no constructor that creates a new
        /// Java object.
        /// </summary>
        public DVCSRequestDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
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
