/*
 * Declares an abstract type bound to the Java CMSAttributeTableGenerator, marked obsolete as an
 * error so any use fails to compile.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Cms
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='CMSAttributeTableGeneratorConsts']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSAttributeTableGenerator", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'CMSAttributeTableGenerator' type. This type will be removed in a future release.", error: true)]
	public abstract class CMSAttributeTableGeneratorConsts : global::Org.Spongycastle.Cms.CMSAttributeTableGenerator {

		/// <summary>
		/// Private, so nothing outside can construct it.
		/// </summary>
		private CMSAttributeTableGeneratorConsts ()
		{
		}
	}
}
