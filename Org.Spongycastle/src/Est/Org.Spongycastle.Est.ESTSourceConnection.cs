#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath delegate reference: path="/api/package[@name='org.spongycastle.est']/delegate[@name='ESTSourceConnection']"
	public delegate global::Org.Spongycastle.Est.ESTRequest ESTSourceConnectionHandler (global::Org.Spongycastle.Est.ISource p0, global::Org.Spongycastle.Est.ESTRequest p1);
}
#pragma warning restore 1591
