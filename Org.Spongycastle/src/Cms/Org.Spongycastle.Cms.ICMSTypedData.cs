/*
 * Extends the content interface with a content type getter, so any implementer also supplies
 * Content and Write.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSTypedData", "", "Org.Spongycastle.Cms.ICMSTypedDataInvoker")]
	public partial interface ICMSTypedData : global::Org.Spongycastle.Cms.ICMSProcessable {

		/// <summary>
		/// Read-only, mapped to Java getContentType with signature ()ASN1ObjectIdentifier.
		/// </summary>
		global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ContentType {
			[global::Android.Runtime.Register ("getContentType", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetContentTypeHandler:Org.Spongycastle.Cms.ICMSTypedDataInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

	}
}
#pragma warning restore 1591
