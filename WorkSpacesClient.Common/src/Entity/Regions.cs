/*
 * Builds a read-only catalogue, once per process during type initialization, that maps a region
 * name to a Region record of service endpoints, help links and flags. Side maps tie a few of those
 * names to update sources. Shared string constants come first and are composed into the entries,
 * sometimes by name and sometimes as repeated literals, so a constant change does not always reach
 * every entry that shows the same text. Constants can be read in any declaration order, but the
 * static readonly Region fields must stay above All. All is built from an inline Dictionary,
 * frozen into an ImmutableDictionary, and then extended by at most one entry taken from an
 * environment variable. CurrentRegion is the only shared state that changes after startup.
 */
namespace WorkSpacesClient.Common.Entity;

using System.Collections.Generic;
using System.Collections.Immutable;

/// <summary>
/// This class holds the static catalogue of every Region the client knows about, plus the shared
/// endpoint constants the Region entries are built from. Lookups go through All by exact region
/// name.
/// </summary>
public static class Regions
{
    /// <summary>
    /// Beta and BetaPl repeat this address as a literal, so changing it here does not affect them.
    /// </summary>
    public const string DefaultBrandingCloudFrontEndpoint = "https://d1cbg795sa4g1u.cloudfront.net/";


    /// <summary>
    /// Beta and BetaPl repeat this address as a literal inside their metrics endpoint.
    /// </summary>
    public const string DefaultMetricsEndpoint = "https://skylight-client-ds-beta-iad.iad.proxy.amazon.com";

    /// <summary>
    /// This holds the same host as the start of DefaultWspGAFlagUrl, but that URL writes the host
    /// out as its own literal. Editing this constant therefore does not move the prod flag file,
    /// and the two must be changed together to stay on one host. Beta and BetaPl pass a different
    /// literal in the properties slot, the seventh positional argument, and Gamma and GammaPl pass
    /// yet another. So this value does not reach the preprod stages either.
    /// </summary>
    public const string DefaultWsPropertiesCloudFrontEndpoint = "https://d21ui22avrxoh6.cloudfront.net/";

    /// <summary>
    /// Beta, BetaPl, Gamma and GammaPl pass this same address as a literal in the ninth positional
    /// slot, so they do not follow edits here. The isolated-partition entries and wszhy pass their
    /// own per-partition connectivity strings. The commercial prod entries, SLtest and the FR
    /// entries pass an IpFallbackEndpoint for this slot through the shorter constructor form
    /// instead of a plain string.
    /// </summary>
    public const string DefaultInternetIndicatorEndpoint = "https://connectivity.amazonworkspaces.com/";

    /// <summary>
    /// This is the update source for the China partition; it sits on a separate domain from the
    /// DefaultUpdateUrl distribution.
    /// </summary>
    public const string ZHY_UPDATE_URL = "https://workspaces-client-updates.s3.cn-northwest-1.amazonaws.com.cn/";

    /// <summary>
    /// The keys are the Region names of the prod and gamma stages for this partition, in the same
    /// casing as All.
    /// </summary>
    public static ImmutableDictionary<string, string> DCA_UPDATE_URLS =
		new Dictionary<string, string>
		{
			{"wsdca", "https://workspaces-client-updates-dca.s3.us-iso-east-1.c2s.ic.gov/"},
			{"wsgammadca", "https://workspaces-client-updates-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/"}
		}.ToImmutableDictionary();

    /// <summary>
    /// The keys are the Region names of the prod and gamma stages for this partition, in the same
    /// casing as All.
    /// </summary>
    public static ImmutableDictionary<string, string> APA_UPDATE_URLS =
		new Dictionary<string, string>
		{
			{"wsapa", "https://workspaces-client-updates-apa.s3.us-iso-west-1.c2s.ic.gov/"},
			{"wsgammaapa", "https://workspaces-client-updates-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/"}
		}.ToImmutableDictionary();

    /// <summary>
    /// The keys are the Region names of the prod and gamma stages for this partition, in the same
    /// casing as All.
    /// </summary>
    public static ImmutableDictionary<string, string> LCK_UPDATE_URLS =
		new Dictionary<string, string>
    {
		{"wslck", "https://workspaces-client-updates-lck.s3.us-isob-east-1.sc2s.sgov.gov/"},
		{"wsgammalck", "https://workspaces-client-updates-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/"}
	}.ToImmutableDictionary();

    /// <summary>
    /// BetaUpdateUrl and GammaUpdateUrl are declared further down. That is legal only because they
    /// are const: their values are fixed at compile time, so declaration order does not matter.
    /// Turning them into static readonly fields would make this map capture null for every entry.
    /// Keys must match Region names exactly, including case; for example "SLbeta_pl" maps to
    /// BetaUpdateUrl and "FRgamma" to GammaUpdateUrl.
    /// </summary>
    public static ImmutableDictionary<string, string> PREPROD_UPDATE_URLS =
		new Dictionary<string, string>
		{
			{"SLbeta", BetaUpdateUrl},
			{"SLbeta_pl", BetaUpdateUrl},
			{"FRbeta", BetaUpdateUrl},
			{"WSgamma", GammaUpdateUrl},
			{"WSgamma_pl", GammaUpdateUrl},
			{"FRgamma", GammaUpdateUrl}
		}.ToImmutableDictionary();

	/// <summary>
	/// The address is DefaultLegalTextViewerEndpoint with "workspaces_v3.css" appended, but the two
	/// are separate literals. The same pairing holds for each partition's css and legal-viewer
	/// constants below and for the strings inline in wszhy, so moving a host means editing both
	/// members of the pair. Beta, BetaPl, Gamma and GammaPl repeat this address as a literal in
	/// their tenth positional argument rather than naming the constant.
	/// </summary>
	public const string DefaultLoginPageCssEndpoint = "https://d3s98kk2h6f4oh.cloudfront.net/workspaces_v3.css";

    /// <summary>
    /// Passed as LoginPageCssUrl by wsdca and FRdca, the prod-stage entries of this partition; the
    /// gamma-stage entries take DcaGammaLoginPageCssEndpoint instead. Because this is a const, any
    /// other assembly that reads it gets the value inlined when that assembly is compiled. A change
    /// here reaches such code only after it is rebuilt, and the same holds for every public const
    /// in this class.
    /// </summary>
    public const string DcaLoginPageCssEndpoint = "https://workspaces-clients-css-dca.s3.us-iso-east-1.c2s.ic.gov/workspaces_v3.css";

    /// <summary>
    /// Passed by wsgammadca and FRgammadca only. Its host differs from DcaLoginPageCssEndpoint just
    /// by the gamma segment, so the gamma and prod stages of this partition load their stylesheets
    /// from separate hosts. Keep the Stage of an entry and the css constant it names in step: a
    /// gamma entry pointed at the prod constant compiles fine, since both are strings.
    /// </summary>
    public const string DcaGammaLoginPageCssEndpoint = "https://workspaces-clients-css-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/workspaces_v3.css";

    /// <summary>
    /// Passed by wsapa and FRapa. The apa constants use the us-iso-west-1 host family while the dca
    /// ones use us-iso-east-1. Every entry with Environment "apa" in All names Apa constants for
    /// its css, legal viewer, download, terms and help slots, and copying a block from a dca entry
    /// means switching all of them.
    /// </summary>
    public const string ApaLoginPageCssEndpoint = "https://workspaces-clients-css-apa.s3.us-iso-west-1.c2s.ic.gov/workspaces_v3.css";

    /// <summary>
    /// Passed by wsgammaapa and FRgammaapa only, the gamma-stage entries of the apa partition. It
    /// follows the same host-plus-file pattern as the other gamma css constants and ends in the v3
    /// file name, like every partition except lck.
    /// </summary>
    public const string ApaGammaLoginPageCssEndpoint = "https://workspaces-clients-css-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/workspaces_v3.css";

    /// <summary>
    /// The lck partition points at workspaces_v2.css while the other partitions use
    /// workspaces_v3.css; keep that in mind before aligning the file names.
    /// </summary>
    public const string LckLoginPageCssEndpoint = "https://workspaces-clients-css-lck.s3.us-isob-east-1.sc2s.sgov.gov/workspaces_v2.css";

    /// <summary>
    /// The lck partition uses the v2 stylesheet here as well, matching LckLoginPageCssEndpoint.
    /// </summary>
    public const string LckGammaLoginPageCssEndpoint = "https://workspaces-clients-css-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/workspaces_v2.css";

    /// <summary>
    /// Beta, BetaPl, Gamma and GammaPl repeat this value as a literal in the eleventh positional
    /// slot. It ends with a slash, as do the per-partition legal-viewer constants below, while the
    /// css constants end in a file name. Swapping a css constant and a legal-viewer constant in a
    /// named argument still compiles, because both slots take strings.
    /// </summary>
    public const string DefaultLegalTextViewerEndpoint = "https://d3s98kk2h6f4oh.cloudfront.net/";

    /// <summary>
    /// Passed as LegalTextViewerEndpoint by wsdca and FRdca. It is DcaLoginPageCssEndpoint with the
    /// file name removed, kept as its own literal, so the two must be edited together if the host
    /// moves.
    /// </summary>
    public const string DcaLegalTextViewerEndpoint = "https://workspaces-clients-css-dca.s3.us-iso-east-1.c2s.ic.gov/";

    /// <summary>
    /// Passed by wsgammadca and FRgammadca only. It shares its host with
    /// DcaGammaLoginPageCssEndpoint and differs from the prod dca viewer by the gamma segment
    /// alone.
    /// </summary>
    public const string DcaGammaLegalTextViewerEndpoint = "https://workspaces-clients-css-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/";

    /// <summary>
    /// Passed by wsapa and FRapa. It shares its host with ApaLoginPageCssEndpoint, and its only
    /// difference from the dca viewer is the partition segment and the west-side host family.
    /// </summary>
    public const string ApaLegalTextViewerEndpoint = "https://workspaces-clients-css-apa.s3.us-iso-west-1.c2s.ic.gov/";

    /// <summary>
    /// Passed by wsgammaapa and FRgammaapa only. It shares its host with
    /// ApaGammaLoginPageCssEndpoint.
    /// </summary>
    public const string ApaGammaLegalTextViewerEndpoint = "https://workspaces-clients-css-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/";

    /// <summary>
    /// Passed by wslck and FRlck. It shares its host with LckLoginPageCssEndpoint, whose file name
    /// differs from the other partitions, but this base address follows the same pattern as theirs.
    /// </summary>
    public const string LckLegalTextViewerEndpoint = "https://workspaces-clients-css-lck.s3.us-isob-east-1.sc2s.sgov.gov/";

    /// <summary>
    /// Passed by wsgammalck and FRgammalck only. It shares its host with
    /// LckGammaLoginPageCssEndpoint.
    /// </summary>
    public const string LckGammaLegalTextViewerEndpoint = "https://workspaces-clients-css-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/";

    /// <summary>
    /// This has no trailing slash, unlike the branding, properties and legal-viewer constants.
    /// DefaultClientTermsAndConditionsEndpoint is this address plus "/app-terms.html", but it is
    /// written out in full and does not follow edits here. Beta, BetaPl, Gamma and GammaPl repeat
    /// this text as a literal in the twelfth positional slot.
    /// </summary>
    public const string DefaultClientDownloadEndpoint = "https://clients.amazonworkspaces.com";

    /// <summary>
    /// Beta, BetaPl, Gamma and GammaPl repeat this address as a literal in the thirteenth
    /// positional slot. wszhy passes its own terms page on a separate host through the named
    /// ClientTermsAndConditionsUrl argument, and WSlocal builds one under its local address.
    /// </summary>
    public const string DefaultClientTermsAndConditionsEndpoint = "https://clients.amazonworkspaces.com/app-terms.html";

    /// <summary>
    /// Passed as ClientDownloadUrl by all four dca entries: wsdca, FRdca, wsgammadca and
    /// FRgammadca. The prod and gamma stages of this partition therefore share one download page,
    /// with no stage-specific constant as the css and legal viewer have. The text is identical to
    /// ApaClientDownloadUrl, but the two constants are independent, so editing one leaves the other
    /// as is.
    /// </summary>
    public const string DcaClientDownloadUrl = "https://docs.c2shome.ic.gov/c2s/latest/userguide/workspaces.html#client-dwnld";

    /// <summary>
    /// Passed as ClientTermsAndConditionsUrl by wsdca, FRdca, wsgammadca and FRgammadca. The gamma
    /// and prod stages share this single value rather than having separate stage constants, so
    /// changing it affects both stages of the partition at once.
    /// </summary>
    public const string DcaClientTermsAndConditionsEndpoint = "";

    /// <summary>
    /// Passed as ClientDownloadUrl by wsapa, FRapa, wsgammaapa and FRgammaapa. Its text matches
    /// DcaClientDownloadUrl, yet it is a separate constant, so the apa partition can be pointed
    /// elsewhere without touching dca.
    /// </summary>
    public const string ApaClientDownloadUrl = "https://docs.c2shome.ic.gov/c2s/latest/userguide/workspaces.html#client-dwnld";

    /// <summary>
    /// Passed as ClientTermsAndConditionsUrl by the four apa entries: wsapa, FRapa, wsgammaapa and
    /// FRgammaapa. As with dca, both stages share it.
    /// </summary>
    public const string ApaClientTermsAndConditionsEndpoint = "";

    /// <summary>
    /// Passed as ClientDownloadUrl by the four lck entries: wslck, FRlck, wsgammalck and
    /// FRgammalck. Its host is a different docs host from the one dca and apa share, in line with
    /// the other lck help constants.
    /// </summary>
    public const string LckClientDownloadUrl = "https://docs.sc2shome.sgov.gov/sc2s/latest/userguide/workspaces.html#client-dwnld";

    /// <summary>
    /// Of the three isolated partitions, only lck has a terms-and-conditions URL set; dca and apa
    /// pass empty strings.
    /// </summary>
    public const string LckClientTermsAndConditionsEndpoint = "https://workspaces-prod-lck-terms-and-conditions.s3.us-isob-east-1.sc2s.sgov.gov/wsbroker.terms.and.conditions.txt";

    /// <summary>
    /// Beta, BetaPl, Gamma and GammaPl repeat this text as a literal in the twentieth positional
    /// slot, the hardware-acceleration help link. They repeat it again in the twenty-second slot,
    /// the auto-log-upload help link. The text equals DefaultAutoLogUploadHelpUrl, but the two
    /// constants are independent, so either help link can be repointed without moving the other.
    /// </summary>
    public const string DefaultHardwareAccelerationHelpUrl = "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html";

    /// <summary>
    /// Passed as SetDcvHardwareAccelerationHelpLinkUrl by wszhy only. Like ZhyHighDpiHelpUrl it
    /// uses the China docs host with the same page path as the default constant.
    /// </summary>
    public const string ZhyHardwareAccelerationHelpUrl = "https://docs.amazonaws.cn/workspaces/latest/userguide/amazon-workspaces-windows-client.html";

    /// <summary>
    /// Passed as SetDcvHardwareAccelerationHelpLinkUrl by the four dca entries. Its text is
    /// identical to ApaHardwareAccelerationHelpUrl, but the two are separate constants.
    /// </summary>
    public const string DcaHardwareAccelerationHelpUrl = "https://docs.c2shome.ic.gov/workspaces/latest/userguide/amazon-workspaces-windows-client.html";

    /// <summary>
    /// Passed by wsapa, FRapa, wsgammaapa and FRgammaapa. It matches DcaHardwareAccelerationHelpUrl
    /// character for character and is kept apart only as its own constant.
    /// </summary>
    public const string ApaHardwareAccelerationHelpUrl = "https://docs.c2shome.ic.gov/workspaces/latest/userguide/amazon-workspaces-windows-client.html";

    /// <summary>
    /// Passed as SetDcvHardwareAccelerationHelpLinkUrl by the four lck entries. It sits on the same
    /// lck docs host as LckHighDpiHelpUrl and differs from the default constant only in its host.
    /// </summary>
    public const string LckHardwareAccelerationHelpUrl = "https://docs.sc2shome.sgov.gov/workspaces/latest/userguide/amazon-workspaces-windows-client.html";

    /// <summary>
    /// The isolated-partition and wszhy entries wrap this in an IpFallbackEndpoint, so they all
    /// share whatever single address this holds.
    /// </summary>
    public const string DefaultConfigurationEndpoint = "";

    /// <summary>
    /// Beta, BetaPl, Gamma and GammaPl repeat this address as a literal in the fifteenth positional
    /// slot. It shares its path prefix with DefaultHardwareAccelerationHelpUrl, and only the final
    /// page name differs.
    /// </summary>
    public const string DefaultHighDpiHelpUrl = "https://docs.aws.amazon.com/workspaces/latest/userguide/high_dpi_support.html";

    /// <summary>
    /// Passed as HighDpiHelpUrl by wszhy only. Its host matches ZhyHardwareAccelerationHelpUrl.
    /// </summary>
    public const string ZhyHighDpiHelpUrl = "https://docs.amazonaws.cn/workspaces/latest/userguide/high_dpi_support.html";

    /// <summary>
    /// Passed as HighDpiHelpUrl by the four dca entries. Its text is identical to
    /// ApaHighDpiHelpUrl.
    /// </summary>
    public const string DcaHighDpiHelpUrl = "https://docs.c2shome.ic.gov/workspaces/latest/userguide/high_dpi_support.html";

    /// <summary>
    /// Passed as HighDpiHelpUrl by the four apa entries. It is an independent copy of
    /// DcaHighDpiHelpUrl.
    /// </summary>
    public const string ApaHighDpiHelpUrl = "https://docs.c2shome.ic.gov/workspaces/latest/userguide/high_dpi_support.html";

    /// <summary>
    /// Passed as HighDpiHelpUrl by the four lck entries. It uses the lck docs host shared by the
    /// other lck help constants.
    /// </summary>
    public const string LckHighDpiHelpUrl = "https://docs.sc2shome.sgov.gov/workspaces/latest/userguide/high_dpi_support.html";

    /// <summary>
    /// Regions that pass the string "ATVPDKIKX0DER" directly, instead of this constant, will not
    /// follow a change made here.
    /// </summary>
    public const string DefaultMarketplaceId = "ATVPDKIKX0DER";

    /// <summary>
    /// Beta, BetaPl, Gamma and GammaPl repeat this address as a literal in the seventeenth
    /// positional slot, and wszhy repeats it in its named CrashReportServiceEndpoint argument.
    /// Edits here reach none of them. The twelve isolated-partition entries and WSlocal pass
    /// NoCrashReportServiceEndpoint instead.
    /// </summary>
    public const string DefaultCrashReportServiceEndpoint = "https://det-ta-g7g.amazon.com";

    /// <summary>
    /// This is null, not an empty string, and it is what the isolated-partition entries pass, so
    /// readers of CrashReportServiceEndpoint must treat null as "none for this region".
    /// </summary>
    public const string NoCrashReportServiceEndpoint = null;

    /// <summary>
    /// Passed by name from Beta, BetaPl, Gamma, GammaPl and all twelve isolated-partition entries,
    /// so a change here reaches those sixteen entries at once. wszhy passes ZhyAwsServiceTermsUrl,
    /// and WSlocal uses the same local terms page as its client terms slot.
    /// </summary>
    public const string DefaultAwsServiceTermsUrl = "https://aws.amazon.com/service-terms/";

    /// <summary>
    /// Passed as AwsServiceTermsUrl by wszhy only. Unlike DefaultAwsServiceTermsUrl, it ends in a
    /// query string rather than a slash.
    /// </summary>
    public const string ZhyAwsServiceTermsUrl = "https://www.amazonaws.cn/serviceterms/ningxia/?nc1=h_ls";

    /// <summary>
    /// Being private, the bare file name cannot be read outside this class; only the four composed
    /// flag URLs are public. Each of them is a host, then a stage folder, then this name. For
    /// example, GammaWspGAFlagUrl ends in "/gamma/WspGA", and DefaultWspGAFlagUrl and
    /// ZhyWspGAFlagUrl both end in "/prod/WspGA".
    /// </summary>
    private const string WspGAFlagFileName = "WspGA";

    /// <summary>
    /// Const concatenation is folded at compile time, so this is a single literal ending in
    /// "/prod/WspGA". The same file name is appended under "/beta/" and "/gamma/" below. Renaming
    /// WspGAFlagFileName changes all four URLs together.
    /// </summary>
    public const string DefaultWspGAFlagUrl = "https://d21ui22avrxoh6.cloudfront.net/prod/" + WspGAFlagFileName;

    /// <summary>
    /// Passed as WspGAFlagUrl by wszhy only. It uses the same prod folder and file name as
    /// DefaultWspGAFlagUrl under its own host, so both prod flag files share a name and differ only
    /// by host.
    /// </summary>
    public const string ZhyWspGAFlagUrl = "https://d3kpn8q0jiwynt.cloudfront.cn/prod/" + WspGAFlagFileName;

    /// <summary>
    /// Passed as the nineteenth positional argument by Beta and BetaPl. Its host is not the one
    /// Beta's properties slot points at. SLtest and FRbeta use the shorter constructor form and
    /// pass no flag URL argument at all.
    /// </summary>
    public const string BetaWspGAFlagUrl = "https://d7lf8kl08bm7o.cloudfront.net/beta/" + WspGAFlagFileName;

    /// <summary>
    /// Passed as the nineteenth positional argument by Gamma and GammaPl. Its host is the same one
    /// those two entries pass in the properties slot, so the gamma flag file sits under that host's
    /// gamma folder. FRgamma uses the shorter constructor form and passes no flag URL argument.
    /// </summary>
    public const string GammaWspGAFlagUrl = "https://d32d0fhydy8sir.cloudfront.net/gamma/" + WspGAFlagFileName;

    /// <summary>
    /// The isolated partitions have no flag URL, and null is passed straight through to their
    /// Region entries.
    /// </summary>
    public const string DcaWspGAFlagUrl = null;

    /// <summary>
    /// Passed as WspGAFlagUrl by wsapa, FRapa, wsgammaapa and FRgammaapa, so each of them receives
    /// null in that slot.
    /// </summary>
    public const string ApaWspGAFlagUrl = null;

    /// <summary>
    /// Passed as WspGAFlagUrl by wslck, FRlck, wsgammalck and FRgammalck. WSlocal also supplies
    /// null in the same slot, but as a bare literal, so it does not follow a change to this or the
    /// other partition flag constants.
    /// </summary>
    public const string LckWspGAFlagUrl = null;

    /// <summary>
    /// Passed by name as AutoLogUploadHelpUrl by the twelve isolated-partition entries and by
    /// wszhy. Beta, BetaPl, Gamma and GammaPl repeat the same text as a literal in their
    /// twenty-second slot, and WSlocal points this slot at its local help path.
    /// </summary>
    public const string DefaultAutoLogUploadHelpUrl = "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html";

    public const string MacOsAutoLogUploadHelpUrl = "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-osx-client.html";

    /// <summary>
    /// This constant is not passed by any Region in this file; each entry gives its log-upload flag
    /// explicitly.
    /// </summary>
    public const bool DefaultLogUploadEnabledStatus = true;

    /// <summary>
    /// Every update source in this file ends in a slash: this one, BetaUpdateUrl, GammaUpdateUrl,
    /// ZHY_UPDATE_URL and each value of the partition maps. None of the maps above has a key for
    /// the commercial prod names such as WSpdx or wsdub, nor for WSlocal.
    /// </summary>
    public const string DefaultUpdateUrl = "https://d2td7dqidlhjx7.cloudfront.net/";

    /// <summary>
    /// Shared by three PREPROD_UPDATE_URLS keys: SLbeta, SLbeta_pl and FRbeta. SLtest has Stage
    /// "test" and is in All, but it has no key in that map.
    /// </summary>
    public const string BetaUpdateUrl = "https://d2vx3648lhn1qi.cloudfront.net/";

    /// <summary>
    /// Shared by the PREPROD_UPDATE_URLS keys WSgamma, WSgamma_pl and FRgamma. The gamma names of
    /// the isolated partitions, such as wsgammadca, are keyed in their own partition maps instead.
    /// The FR gamma entries of those partitions appear in neither place.
    /// </summary>
    public const string GammaUpdateUrl = "https://d2j2pyizjjglxn.cloudfront.net/";

    /// <summary>
    /// This is a plain settable static with no locking, and nothing in this file assigns it. It
    /// stays null until other code sets it, so readers that run before that assignment see null
    /// rather than DefaultRegion.
    /// </summary>
    public static Region CurrentRegion { get; set; }

    /// <summary>
    /// This uses the positional constructor. All 23 arguments bind by position, so inserting,
    /// removing or swapping one shifts every later value into the wrong member without a compile
    /// error, as long as the types still line up. The name "SLbeta" must match its key in
    /// PREPROD_UPDATE_URLS for the beta update source to apply.
    /// </summary>
    public static readonly Region Beta =
        new(
            "SLbeta",
            new IpFallbackEndpoint("https://ws-broker-service-beta-iad.iad.proxy.amazon.com/"),
            new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-beta-workspaces.us-east-1.api.aws"),
            "beta",
            "iad",
            "https://d1cbg795sa4g1u.cloudfront.net/",
            "https://workspaces-clients-properties-beta.s3.amazonaws.com/",
            new IpFallbackEndpoint("https://skylight-client-ds-beta-iad.iad.proxy.amazon.com"),
            "https://connectivity.amazonworkspaces.com/",
            "https://d3s98kk2h6f4oh.cloudfront.net/workspaces_v3.css",
            "https://d3s98kk2h6f4oh.cloudfront.net/",
            "https://clients.amazonworkspaces.com",
            "https://clients.amazonworkspaces.com/app-terms.html",
            new IpFallbackEndpoint(""),
            "https://docs.aws.amazon.com/workspaces/latest/userguide/high_dpi_support.html",
            DefaultMarketplaceId,
            "https://det-ta-g7g.amazon.com",
            DefaultAwsServiceTermsUrl,
            BetaWspGAFlagUrl,
            "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
            new IpFallbackEndpoint(
                "https://ws-client-service-beta.us-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
                "https://ws-client-service-beta.us-east-1.api.aws/ClientCustomizations/ByOrgName/"
            ),
            "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
            true
        );

    /// <summary>
    /// This has the same values as Beta except for Name. Edits to Beta have to be repeated here, or
    /// the two stages drift apart.
    /// </summary>
    public static readonly Region BetaPl =
		new(
			"SLbeta_pl",
			new IpFallbackEndpoint("https://ws-broker-service-beta-iad.iad.proxy.amazon.com/"),
			new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-beta-workspaces.us-east-1.api.aws"),
			"beta",
			"iad",
			"https://d1cbg795sa4g1u.cloudfront.net/",
			"https://workspaces-clients-properties-beta.s3.amazonaws.com/",
			new IpFallbackEndpoint("https://skylight-client-ds-beta-iad.iad.proxy.amazon.com"),
			"https://connectivity.amazonworkspaces.com/",
			"https://d3s98kk2h6f4oh.cloudfront.net/workspaces_v3.css",
			"https://d3s98kk2h6f4oh.cloudfront.net/",
			"https://clients.amazonworkspaces.com",
			"https://clients.amazonworkspaces.com/app-terms.html",
			new IpFallbackEndpoint(""),
			"https://docs.aws.amazon.com/workspaces/latest/userguide/high_dpi_support.html",
			DefaultMarketplaceId,
			"https://det-ta-g7g.amazon.com",
			DefaultAwsServiceTermsUrl,
			BetaWspGAFlagUrl,
			"https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
			new IpFallbackEndpoint(
                "https://ws-client-service-beta.us-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
				"https://ws-client-service-beta.us-east-1.api.aws/ClientCustomizations/ByOrgName/"
			),
			"https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
			true
		);

	/// <summary>
	/// This is the positional form, so argument order must match Beta's. Unlike Beta, the broker
	/// and metrics endpoints carry a second address, and the WspGA flag comes from the gamma flag
	/// constant.
	/// </summary>
	public static readonly Region Gamma =
        new (
            "WSgamma",
            new IpFallbackEndpoint("https://ws-broker-service-gamma.us-west-2.amazonaws.com/",
                "https://ws-broker-service-gamma.us-west-2.api.aws/"),
			new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-gamma-workspaces.us-west-2.api.aws"),
			"gamma",
            "pdx",
            "https://d32ynrsdxkdb3b.cloudfront.net/",
            "https://d32d0fhydy8sir.cloudfront.net/",
			new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-west-2.amazonaws.com",
                "https://skylight-client-ds-gamma.us-west-2.api.aws"),
            "https://connectivity.amazonworkspaces.com/",
            "https://d3s98kk2h6f4oh.cloudfront.net/workspaces_v3.css",
            "https://d3s98kk2h6f4oh.cloudfront.net/",
            "https://clients.amazonworkspaces.com",
			"https://clients.amazonworkspaces.com/app-terms.html",
			new IpFallbackEndpoint(""),
            "https://docs.aws.amazon.com/workspaces/latest/userguide/high_dpi_support.html",
            DefaultMarketplaceId,
            "https://det-ta-g7g.amazon.com",
            DefaultAwsServiceTermsUrl,
            GammaWspGAFlagUrl,
			"https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
			new IpFallbackEndpoint("https://ws-client-service-gamma.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
				"https://ws-client-service-gamma.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
            ),
			"https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
			true
		);

	/// <summary>
	/// This has the same values as Gamma except for Name; keep the two in step.
	/// </summary>
	public static readonly Region GammaPl =
		new (
			"WSgamma_pl",
			new IpFallbackEndpoint("https://ws-broker-service-gamma.us-west-2.amazonaws.com/",
				"https://ws-broker-service-gamma.us-west-2.api.aws/"),
			new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-gamma-workspaces.us-west-2.api.aws"),
			"gamma",
			"pdx",
			"https://d32ynrsdxkdb3b.cloudfront.net/",
			"https://d32d0fhydy8sir.cloudfront.net/",
			new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-west-2.amazonaws.com",
				"https://skylight-client-ds-gamma.us-west-2.api.aws"),
			"https://connectivity.amazonworkspaces.com/",
			"https://d3s98kk2h6f4oh.cloudfront.net/workspaces_v3.css",
			"https://d3s98kk2h6f4oh.cloudfront.net/",
			"https://clients.amazonworkspaces.com",
			"https://clients.amazonworkspaces.com/app-terms.html",
			new IpFallbackEndpoint(""),
			"https://docs.aws.amazon.com/workspaces/latest/userguide/high_dpi_support.html",
			DefaultMarketplaceId,
			"https://det-ta-g7g.amazon.com",
			DefaultAwsServiceTermsUrl,
			GammaWspGAFlagUrl,
			"https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
			new IpFallbackEndpoint("https://ws-client-service-gamma.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
				"https://ws-client-service-gamma.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
			),
			"https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html",
			true
		);

	/// <summary>
	/// Static fields are initialized in textual order. Beta, BetaPl, Gamma and GammaPl must stay
	/// above All: All reads their Name, and if it ran first they would still be null and Beta.Name
	/// would throw during type initialization. The constants do not matter here, because const
	/// values are fixed at compile time.
	/// </summary>
	public static readonly Region DefaultRegion =
        new (
            "",
            new IpFallbackEndpoint(""),
            new IpFallbackEndpoint(""),
            "prod",
            "global",
            new IpFallbackEndpoint("https://skylight-client-ds.us-west-2.amazonaws.com"),
            new IpFallbackEndpoint(""),
            DefaultMarketplaceId,
            new IpFallbackEndpoint(""),
            true
        );

    /// <summary>
    /// Every key here must equal the Name passed to its Region, because Beta, BetaPl, Gamma and
    /// GammaPl are keyed by their own Name and lookups by a region's name expect to land on that
    /// same entry. The collection initializer calls Dictionary.Add for each pair, so a repeated key
    /// throws while the static fields are being set up. That surfaces as a
    /// TypeInitializationException on first touch of Regions, not at the line that holds the
    /// duplicate. Keys are compared ordinally and case-sensitively by the default comparer, so
    /// "WSpdx", "wspdx" and "wsPDX" are three different keys; callers must pass the code in exactly
    /// this casing. DefaultRegion is not added here, so a lookup by its empty name finds nothing.
    /// ToImmutableDictionary copies the pairs, so the temporary Dictionary is not kept.
    /// </summary>
    public static ImmutableDictionary<string, Region> All = new Dictionary<string, Region>
    {
        { Beta.Name, Beta },
		{ BetaPl.Name, BetaPl },
        { Gamma.Name, Gamma },
		{ GammaPl.Name, GammaPl },
		{ "SLtest", new Region(
				Name: "SLtest",
				new IpFallbackEndpoint("https://skylightpcmanager.integ.amazon.com/"),
				new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-gamma-workspaces.us-west-2.api.aws"),
				Stage: "test",
				Environment: "iad",
				SkylightUrl: new IpFallbackEndpoint("skylight-client-ds-beta-iad.iad.proxy.amazon.com"),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER", 
                new IpFallbackEndpoint("https://ws-client-service-gamma.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service-gamma.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
                ),
                true )},
		{ "FRbeta", new Region(
				Name: "FRbeta",
				new IpFallbackEndpoint("https://ws-broker-fips-service-beta-iad.iad.proxy.amazon.com/"),
				new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-gamma-workspaces.us-west-2.api.aws"),
				Stage: "beta",
				Environment: "iad",
				SkylightUrl: new IpFallbackEndpoint("skylight-client-ds-beta-iad.iad.proxy.amazon.com"),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint("https://ws-client-service-beta.us-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service-beta.us-east-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "FRgamma", new Region(
				Name: "FRgamma",
				new IpFallbackEndpoint("https://ws-broker-service-fips-gamma.us-west-2.amazonaws.com/",
					"https://ws-broker-service-fips-gamma.us-west-2.api.aws/"
				),
				new IpFallbackEndpoint("drp-gamma.amazonworkspaces.com", "drp-gamma-workspaces.us-west-2.api.aws"),
				Stage: "gamma",
				Environment: "pdx",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-west-2.amazonaws.com",
					"https://skylight-client-ds-gamma.us-west-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint("https://ws-client-service-gamma.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service-gamma.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{
			"wsgammadca", new Region(
				Name: "wsgammadca",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-gamma.us-iso-east-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-gamma-dca.amazonworkspaces.c2s.ic.gov"),
				Stage: "gamma",
				Environment: "dca",
				BrandingUrl: "https://workspaces-client-assets-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-iso-east-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-dca-gamma-amazonworkspaces.s3-website.us-iso-east-1.c2s.ic.gov/",
				LoginPageCssUrl: DcaGammaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: DcaGammaLegalTextViewerEndpoint,
				ClientDownloadUrl: DcaClientDownloadUrl,
				ClientTermsAndConditionsUrl: DcaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: DcaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: DcaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: DcaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-gamma.us-iso-east-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"FRgammadca", new Region(
				Name: "FRgammadca",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-fips-gamma.us-iso-east-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-gamma-dca.amazonworkspaces.c2s.ic.gov"),
				Stage: "gamma",
				Environment: "dca",
				BrandingUrl: "https://workspaces-client-assets-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-gamma-dca.s3.us-iso-east-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-iso-east-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-dca-gamma-amazonworkspaces.s3-website.us-iso-east-1.c2s.ic.gov/",
				LoginPageCssUrl: DcaGammaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: DcaGammaLegalTextViewerEndpoint,
				ClientDownloadUrl: DcaClientDownloadUrl,
				ClientTermsAndConditionsUrl: DcaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: DcaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: DcaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: DcaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-fips-gamma.us-iso-east-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"wsgammaapa", new Region(
				Name: "wsgammaapa",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-gamma.us-iso-west-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-gamma-apa.amazonworkspaces.c2s.ic.gov"),
				Stage: "gamma",
				Environment: "apa",
				BrandingUrl: "https://workspaces-client-assets-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-iso-west-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-apa-gamma-amazonworkspaces.s3-website.us-iso-west-1.c2s.ic.gov/",
				LoginPageCssUrl: ApaGammaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: ApaGammaLegalTextViewerEndpoint,
				ClientDownloadUrl: ApaClientDownloadUrl,
				ClientTermsAndConditionsUrl: ApaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: ApaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: ApaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: ApaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-gamma.us-iso-west-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"FRgammaapa", new Region(
				Name: "FRgammaapa",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-fips-gamma.us-iso-west-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-gamma-apa.amazonworkspaces.c2s.ic.gov"),
				Stage: "gamma",
				Environment: "apa",
				BrandingUrl: "https://workspaces-client-assets-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-gamma-apa.s3.us-iso-west-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-iso-west-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-apa-gamma-amazonworkspaces.s3-website.us-iso-west-1.c2s.ic.gov/",
				LoginPageCssUrl: ApaGammaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: ApaGammaLegalTextViewerEndpoint,
				ClientDownloadUrl: ApaClientDownloadUrl,
				ClientTermsAndConditionsUrl: ApaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: ApaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: ApaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: ApaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-fips-gamma.us-iso-west-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"wsdca", new Region(
				Name: "wsdca",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-iso-east-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-dca.amazonworkspaces.c2s.ic.gov"),
				Stage: "prod",
				Environment: "dca",
				BrandingUrl: "https://workspaces-client-assets-dca.s3.us-iso-east-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-dca.s3.us-iso-east-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-iso-east-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-dca-amazonworkspaces.s3-website.us-iso-east-1.c2s.ic.gov/",
				LoginPageCssUrl: DcaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: DcaLegalTextViewerEndpoint,
				ClientDownloadUrl: DcaClientDownloadUrl,
				ClientTermsAndConditionsUrl: DcaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: DcaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: DcaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: DcaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service.us-iso-east-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"FRdca", new Region(
				Name: "FRdca",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-fips.us-iso-east-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-dca.amazonworkspaces.c2s.ic.gov"),
				Stage: "prod",
				Environment: "dca",
				BrandingUrl: "https://workspaces-client-assets-dca.s3.us-iso-east-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-dca.s3.us-iso-east-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-iso-east-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-dca-amazonworkspaces.s3-website.us-iso-east-1.c2s.ic.gov/",
				LoginPageCssUrl: DcaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: DcaLegalTextViewerEndpoint,
				ClientDownloadUrl: DcaClientDownloadUrl,
				ClientTermsAndConditionsUrl: DcaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: DcaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: DcaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: DcaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-fips.us-iso-east-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"wsapa", new Region(
				Name: "wsapa",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-iso-west-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-apa.amazonworkspaces.c2s.ic.gov"),
				Stage: "prod",
				Environment: "apa",
				BrandingUrl: "https://workspaces-client-assets-apa.s3.us-iso-west-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-apa.s3.us-iso-west-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-iso-west-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-apa-amazonworkspaces.s3-website.us-iso-west-1.c2s.ic.gov/",
				LoginPageCssUrl: ApaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: ApaLegalTextViewerEndpoint,
				ClientDownloadUrl: ApaClientDownloadUrl,
				ClientTermsAndConditionsUrl: ApaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: ApaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: ApaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: ApaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service.us-iso-west-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"FRapa", new Region(
				Name: "FRapa",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-fips.us-iso-west-1.c2s.ic.gov/"),
				DrpService: new IpFallbackEndpoint("drp-apa.amazonworkspaces.c2s.ic.gov"),
				Stage: "prod",
				Environment: "apa",
				BrandingUrl: "https://workspaces-client-assets-apa.s3.us-iso-west-1.c2s.ic.gov/",
				WspUrl: "https://workspaces-clients-properties-apa.s3.us-iso-west-1.c2s.ic.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-iso-west-1.c2s.ic.gov"),
				InternetIndicatorUrl: "http://connectivity-apa-amazonworkspaces.s3-website.us-iso-west-1.c2s.ic.gov/",
				LoginPageCssUrl: ApaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: ApaLegalTextViewerEndpoint,
				ClientDownloadUrl: ApaClientDownloadUrl,
				ClientTermsAndConditionsUrl: ApaClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: ApaHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: ApaWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: ApaHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-fips.us-iso-west-1.c2s.ic.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"wsgammalck", new Region(
				Name: "wsgammalck",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-gamma.us-isob-east-1.sc2s.sgov.gov/"),
				DrpService: new IpFallbackEndpoint("drp-gamma-lck.amazonworkspaces.sc2s.sgov.gov"),
				Stage: "gamma",
				Environment: "lck",
				BrandingUrl: "https://workspaces-client-assets-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				WspUrl: "https://workspaces-clients-properties-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-isob-east-1.sc2s.sgov.gov"),
				InternetIndicatorUrl: "http://connectivity-lck-gamma-amazonworkspaces.s3-website.us-isob-east-1.sc2s.sgov.gov/",
				LoginPageCssUrl: LckGammaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: LckGammaLegalTextViewerEndpoint,
				ClientDownloadUrl: LckClientDownloadUrl,
				ClientTermsAndConditionsUrl: LckClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: LckHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: LckWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: LckHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-gamma.us-isob-east-1.sc2s.sgov.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"FRgammalck", new Region(
				Name: "FRgammalck",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-fips-gamma.us-isob-east-1.sc2s.sgov.gov/"),
				DrpService: new IpFallbackEndpoint("drp-gamma-lck.amazonworkspaces.sc2s.sgov.gov"),
				Stage: "gamma",
				Environment: "lck",
				BrandingUrl: "https://workspaces-client-assets-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				WspUrl: "https://workspaces-clients-properties-gamma-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds-gamma.us-isob-east-1.sc2s.sgov.gov"),
				InternetIndicatorUrl: "http://connectivity-lck-gamma-amazonworkspaces.s3-website.us-isob-east-1.sc2s.sgov.gov/",
				LoginPageCssUrl: LckGammaLoginPageCssEndpoint,
				LegalTextViewerEndpoint: LckGammaLegalTextViewerEndpoint,
				ClientDownloadUrl: LckClientDownloadUrl,
				ClientTermsAndConditionsUrl: LckClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: LckHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: LckWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: LckHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-fips-gamma.us-isob-east-1.sc2s.sgov.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl : DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"wslck", new Region(
				Name: "wslck",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-isob-east-1.sc2s.sgov.gov/"),
				DrpService: new IpFallbackEndpoint("drp-lck.amazonworkspaces.sc2s.sgov.gov"),
				Stage: "prod",
				Environment: "lck",
				BrandingUrl: "https://workspaces-client-assets-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				WspUrl: "https://workspaces-clients-properties-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-isob-east-1.sc2s.sgov.gov"),
				InternetIndicatorUrl: "http://connectivity-lck-amazonworkspaces.s3-website.us-isob-east-1.sc2s.sgov.gov/",
				LoginPageCssUrl: LckLoginPageCssEndpoint,
				LegalTextViewerEndpoint: LckLegalTextViewerEndpoint,
				ClientDownloadUrl: LckClientDownloadUrl,
				ClientTermsAndConditionsUrl: LckClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: LckHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: LckWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: LckHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service.us-isob-east-1.sc2s.sgov.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"FRlck", new Region(
				Name: "FRlck",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service-fips.us-isob-east-1.sc2s.sgov.gov/"),
				DrpService: new IpFallbackEndpoint("drp-lck.amazonworkspaces.sc2s.sgov.gov"),
				Stage: "prod",
				Environment: "lck",
				BrandingUrl: "https://workspaces-client-assets-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				WspUrl: "https://workspaces-clients-properties-lck.s3.us-isob-east-1.sc2s.sgov.gov/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-isob-east-1.sc2s.sgov.gov"),
				InternetIndicatorUrl: "http://connectivity-lck-amazonworkspaces.s3-website.us-isob-east-1.sc2s.sgov.gov/",
				LoginPageCssUrl: LckLoginPageCssEndpoint,
				LegalTextViewerEndpoint: LckLegalTextViewerEndpoint,
				ClientDownloadUrl: LckClientDownloadUrl,
				ClientTermsAndConditionsUrl: LckClientTermsAndConditionsEndpoint,
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: LckHighDpiHelpUrl,
				MarketplaceId: DefaultMarketplaceId,
				CrashReportServiceEndpoint: NoCrashReportServiceEndpoint,
				AwsServiceTermsUrl: DefaultAwsServiceTermsUrl,
				WspGAFlagUrl: LckWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: LckHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint("https://ws-client-service-fips.us-isob-east-1.sc2s.sgov.gov/ClientCustomizations/ByOrgName/"),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false
			)
		},
		{
			"wspdt", new Region(
				Name: "wspdt",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-gov-west-1.amazonaws.com/",
					"https://ws-broker-service.us-gov-west-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-pdt.amazonworkspaces.com", "drp-workspaces.us-gov-west-1.api.aws"),
				Stage: "prod",
				Environment: "pdt",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-gov-west-1.amazonaws.com",
					"https://skylight-client-ds.us-gov-west-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-gov-west-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-gov-west-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                false )},
		{ "FRpdt", new Region(
				Name: "FRpdt",
				BrokerService: new IpFallbackEndpoint(
					"https://ws-broker-service-fips.us-gov-west-1.amazonaws.com/",
					"https://ws-broker-service-fips.us-gov-west-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-pdt.amazonworkspaces.com", "drp-workspaces.us-gov-west-1.api.aws"),
				Stage: "prod",
				Environment: "pdt",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-gov-west-1.amazonaws.com",
					"https://skylight-client-ds.us-gov-west-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-gov-west-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-gov-west-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                false )},
		{ "wsosu", new Region(
				Name: "wsosu",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-gov-east-1.amazonaws.com/",
					"https://ws-broker-service.us-gov-east-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-osu.amazonworkspaces.com", "drp-workspaces.us-gov-east-1.api.aws"),
				Stage: "prod",
				Environment: "osu",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-gov-east-1.amazonaws.com",
					"https://skylight-client-ds.us-gov-east-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-gov-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-gov-east-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                false )},
		{ "FRosu", new Region(
				Name: "FRosu",
				BrokerService: new IpFallbackEndpoint(
					"https://ws-broker-service-fips.us-gov-east-1.amazonaws.com/",
					"https://ws-broker-service-fips.us-gov-east-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-osu.amazonworkspaces.com", "drp-workspaces.us-gov-east-1.api.aws"),
				Stage: "prod",
				Environment: "osu",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-gov-east-1.amazonaws.com",
					"https://skylight-client-ds.us-gov-east-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(""),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-gov-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-gov-east-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                false )},
		{ "FRpdx", new Region(
				Name: "FRpdx",
				BrokerService: new IpFallbackEndpoint(
					"https://ws-broker-service-fips.us-west-2.amazonaws.com/",
					"https://ws-broker-service-fips.us-west-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-pdx.amazonworkspaces.com", "drp-workspaces.us-west-2.api.aws"),
				Stage: "prod",
				Environment: "pdx",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-west-2.amazonaws.com",
					"https://skylight-client-ds.us-west-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-west-2.amazonaws.com/",
					"https://ws-client-service.us-west-2.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "FRiad", new Region(
				Name: "FRiad",
				BrokerService: new IpFallbackEndpoint(
					"https://ws-broker-service-fips.us-east-1.amazonaws.com/",
					"https://ws-broker-service-fips.us-east-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-iad.amazonworkspaces.com", "drp-workspaces.us-east-1.api.aws"),
				Stage: "prod",
				Environment: "iad",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-east-1.amazonaws.com",
					"https://skylight-client-ds.us-east-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-east-1.amazonaws.com/",
					"https://ws-client-service.us-east-1.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-east-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "FRcmh", new Region(
				Name: "FRcmh",
				BrokerService: new IpFallbackEndpoint(
					"https://ws-broker-service-fips.us-east-2.amazonaws.com/",
					"https://ws-broker-service-fips.us-east-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-cmh.amazonworkspaces.com", "drp-workspaces.us-east-2.api.aws"),
				Stage: "prod",
				Environment: "cmh",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-east-2.amazonaws.com",
					"https://skylight-client-ds.us-east-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-east-2.amazonaws.com/",
					"https://ws-client-service.us-east-2.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-east-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-east-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "WSpdx", new Region(
				Name: "WSpdx",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-west-2.amazonaws.com/",
					"https://ws-broker-service.us-west-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-pdx.amazonworkspaces.com", "drp-workspaces.us-west-2.api.aws"),
				Stage: "prod",
				Environment: "pdx",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-west-2.amazonaws.com",
					"https://skylight-client-ds.us-west-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-west-2.amazonaws.com/",
					"https://ws-client-service.us-west-2.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "WSpdx_pl", new Region(
				Name: "WSpdx_pl",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-west-2.amazonaws.com/",
					"https://ws-broker-service.us-west-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-pdx.amazonworkspaces.com", "drp-workspaces.us-west-2.api.aws"),
				Stage: "prod",
				Environment: "pdx",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-west-2.amazonaws.com",
					"https://skylight-client-ds.us-west-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-west-2.amazonaws.com/",
					"https://ws-client-service.us-west-2.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-west-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "SLiad", new Region(
				Name: "SLiad",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-east-1.amazonaws.com/",
					"https://ws-broker-service.us-east-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-iad.amazonworkspaces.com", "drp-workspaces.us-east-1.api.aws"),
				Stage: "prod",
				Environment: "iad",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-east-1.amazonaws.com",
					"https://skylight-client-ds.us-east-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-east-1.amazonaws.com/",
					"https://ws-client-service.us-east-1.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-east-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsyul", new Region(
				Name: "wsyul",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ca-central-1.amazonaws.com/",
					"https://ws-broker-service.ca-central-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-yul.amazonworkspaces.com", "drp-workspaces.ca-central-1.api.aws"),
				Stage: "prod",
				Environment: "yul",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ca-central-1.amazonaws.com",
					"https://skylight-client-ds.ca-central-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.ca-central-1.amazonaws.com/",
					"https://ws-client-service.ca-central-1.api.aws/"),
				MarketplaceId: "A2EUQ1WTGCTBG2",
				new IpFallbackEndpoint(
					"https://ws-client-service.ca-central-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ca-central-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wscmh", new Region(
				Name: "wscmh",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.us-east-2.amazonaws.com/",
					"https://ws-broker-service.us-east-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-cmh.amazonworkspaces.com", "drp-workspaces.us-east-2.api.aws"),
				Stage: "prod",
				Environment: "cmh",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.us-east-2.amazonaws.com",
					"https://skylight-client-ds.us-east-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.us-east-2.amazonaws.com/",
					"https://ws-client-service.us-east-2.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.us-east-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.us-east-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsdub", new Region(
				Name: "wsdub",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.eu-west-1.amazonaws.com/",
					"https://ws-broker-service.eu-west-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-dub.amazonworkspaces.com", "drp-workspaces.eu-west-1.api.aws"),
				Stage: "prod",
				Environment: "dub",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.eu-west-1.amazonaws.com",
					"https://skylight-client-ds.eu-west-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.eu-west-1.amazonaws.com/",
					"https://ws-client-service.eu-west-1.api.aws/"),
				MarketplaceId: "A2NODRKZP88ZB9",
				new IpFallbackEndpoint(
					"https://ws-client-service.eu-west-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.eu-west-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsdub_pl", new Region(
				Name: "wsdub_pl",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.eu-west-1.amazonaws.com/",
					"https://ws-broker-service.eu-west-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-dub.amazonworkspaces.com", "drp-workspaces.eu-west-1.api.aws"),
				Stage: "prod",
				Environment: "dub",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.eu-west-1.amazonaws.com",
					"https://skylight-client-ds.eu-west-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.eu-west-1.amazonaws.com/",
					"https://ws-client-service.eu-west-1.api.aws/"),
				MarketplaceId: "A2NODRKZP88ZB9",
				new IpFallbackEndpoint(
					"https://ws-client-service.eu-west-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.eu-west-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wslhr", new Region(
				Name: "wslhr",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.eu-west-2.amazonaws.com/",
					"https://ws-broker-service.eu-west-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-lhr.amazonworkspaces.com", "drp-workspaces.eu-west-2.api.aws"),
				Stage: "prod",
				Environment: "lhr",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.eu-west-2.amazonaws.com",
					"https://skylight-client-ds.eu-west-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.eu-west-2.amazonaws.com/",
					"https://ws-client-service.eu-west-2.api.aws/"),
				MarketplaceId: "A1F83G8C2ARO7P",
				new IpFallbackEndpoint(
					"https://ws-client-service.eu-west-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.eu-west-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wscdg", new Region(
				Name: "wscdg",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.eu-west-3.amazonaws.com/",
					"https://ws-broker-service.eu-west-3.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-cdg.amazonworkspaces.com", "drp-workspaces.eu-west-3.api.aws"),
				Stage: "prod",
				Environment: "cdg",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.eu-west-3.amazonaws.com",
					"https://skylight-client-ds.eu-west-3.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.eu-west-3.amazonaws.com/",
					"https://ws-client-service.eu-west-3.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.eu-west-3.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.eu-west-3.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsfra", new Region(
				Name: "wsfra",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.eu-central-1.amazonaws.com/",
					"https://ws-broker-service.eu-central-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-fra.amazonworkspaces.com",
					"drp-workspaces.eu-central-1.api.aws"
				),
				Stage: "prod",
				Environment: "fra",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.eu-central-1.amazonaws.com",
					"https://skylight-client-ds.eu-central-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.eu-central-1.amazonaws.com/",
					"https://ws-client-service.eu-central-1.api.aws/"),
				MarketplaceId: "A13V1IB3VIYZZH",
				new IpFallbackEndpoint(
					"https://ws-client-service.eu-central-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.eu-central-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsgru", new Region(
				Name: "wsgru",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.sa-east-1.amazonaws.com/",
					"https://ws-broker-service.sa-east-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-gru.amazonworkspaces.com", "drp-workspaces.sa-east-1.api.aws"),
				Stage: "prod",
				Environment: "gru",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.sa-east-1.amazonaws.com",
					"https://skylight-client-ds.sa-east-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.sa-east-1.amazonaws.com/",
					"https://ws-client-service.sa-east-1.api.aws/"),
				MarketplaceId: "A2Q3Y263D00KWC",
				new IpFallbackEndpoint(
					"https://ws-client-service.sa-east-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.sa-east-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wscpt", new Region(
				Name: "wscpt",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.af-south-1.amazonaws.com/",
					"https://ws-broker-service.af-south-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-cpt.amazonworkspaces.com", "drp-workspaces.af-south-1.api.aws"),
				Stage: "prod",
				Environment: "cpt",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.af-south-1.amazonaws.com",
					"https://skylight-client-ds.af-south-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.af-south-1.amazonaws.com/",
					"https://ws-client-service.af-south-1.api.aws/"),
				MarketplaceId: "AE08WJ6YKNBMC",
				new IpFallbackEndpoint(
					"https://ws-client-service.af-south-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.af-south-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsnrt", new Region(
				Name: "wsnrt",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ap-northeast-1.amazonaws.com/",
					"https://ws-broker-service.ap-northeast-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-nrt.amazonworkspaces.com",
					"drp-workspaces.ap-northeast-1.api.aws"
				),
				Stage: "prod",
				Environment: "nrt",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ap-northeast-1.amazonaws.com",
					"https://skylight-client-ds.ap-northeast-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(
					"https://ws-client-service.ap-northeast-1.amazonaws.com/",
					"https://ws-client-service.ap-northeast-1.api.aws/"),
				MarketplaceId: "A1VC38T7YXB528",
				new IpFallbackEndpoint(
					"https://ws-client-service.ap-northeast-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ap-northeast-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsicn", new Region(
				Name: "wsicn",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ap-northeast-2.amazonaws.com/",
					"https://ws-broker-service.ap-northeast-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-icn.amazonworkspaces.com",
					"drp-workspaces.ap-northeast-2.api.aws"
				),
				Stage: "prod",
				Environment: "icn",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ap-northeast-2.amazonaws.com",
					"https://skylight-client-ds.ap-northeast-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(
					"https://ws-client-service.ap-northeast-2.amazonaws.com/",
					"https://ws-client-service.ap-northeast-2.api.aws/"),
				MarketplaceId: "A2D32KE73PNS33",
				new IpFallbackEndpoint(
					"https://ws-client-service.ap-northeast-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ap-northeast-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wssin", new Region(
				Name: "wssin",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ap-southeast-1.amazonaws.com/",
					"https://ws-broker-service.ap-southeast-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-sin.amazonworkspaces.com",
					"drp-workspaces.ap-southeast-1.api.aws"
				),
				Stage: "prod",
				Environment: "sin",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ap-southeast-1.amazonaws.com",
					"https://skylight-client-ds.ap-southeast-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(
					"https://ws-client-service.ap-southeast-1.amazonaws.com/",
					"https://ws-client-service.ap-southeast-1.api.aws/"),
				MarketplaceId: "A19VAU5U5O7RUS",
				new IpFallbackEndpoint(
					"https://ws-client-service.ap-southeast-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ap-southeast-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wssyd", new Region(
				Name: "wssyd",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ap-southeast-2.amazonaws.com/",
					"https://ws-broker-service.ap-southeast-2.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-syd.amazonworkspaces.com",
					"drp-workspaces.ap-southeast-2.api.aws"
				),
				Stage: "prod",
				Environment: "syd",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ap-southeast-2.amazonaws.com",
					"https://skylight-client-ds.ap-southeast-2.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(
					"https://ws-client-service.ap-southeast-2.amazonaws.com/",
					"https://ws-client-service.ap-southeast-2.api.aws/"),
				MarketplaceId: "A39IBJ37TRP1C6",
				new IpFallbackEndpoint(
					"https://ws-client-service.ap-southeast-2.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ap-southeast-2.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wsbom", new Region(
				Name: "wsbom",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ap-south-1.amazonaws.com/",
					"https://ws-broker-service.ap-south-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-bom.amazonworkspaces.com", "drp-workspaces.ap-south-1.api.aws"),
				Stage: "prod",
				Environment: "bom",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ap-south-1.amazonaws.com",
					"https://skylight-client-ds.ap-south-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint("https://ws-client-service.ap-south-1.amazonaws.com/",
					"https://ws-client-service.ap-south-1.api.aws/"),
				MarketplaceId: "A21TJRUUN4KGV",
				new IpFallbackEndpoint(
					"https://ws-client-service.ap-south-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ap-south-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wskul", new Region(
				Name: "wskul",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.ap-southeast-5.amazonaws.com/",
					"https://ws-broker-service.ap-southeast-5.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-kul.amazonworkspaces.com",
					"drp-workspaces.ap-southeast-5.api.aws"
				),
				Stage: "prod",
				Environment: "kul",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.ap-southeast-5.amazonaws.com",
					"https://skylight-client-ds.ap-southeast-5.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(
					"https://ws-client-service.ap-southeast-5.amazonaws.com/",
					"https://ws-client-service.ap-southeast-5.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.ap-southeast-5.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.ap-southeast-5.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wstlv", new Region(
				Name: "wstlv",
				BrokerService: new IpFallbackEndpoint("https://ws-broker-service.il-central-1.amazonaws.com/",
					"https://ws-broker-service.il-central-1.api.aws/"
				),
				DrpService: new IpFallbackEndpoint("drp-tlv.amazonworkspaces.com",
					"drp-workspaces.il-central-1.api.aws"
				),
				Stage: "prod",
				Environment: "tlv",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.il-central-1.amazonaws.com",
					"https://skylight-client-ds.il-central-1.api.aws"
				),
				InternetIndicatorUrl: new IpFallbackEndpoint(
					"https://ws-client-service.il-central-1.amazonaws.com/",
					"https://ws-client-service.il-central-1.api.aws/"),
				MarketplaceId: "ATVPDKIKX0DER",
				new IpFallbackEndpoint(
					"https://ws-client-service.il-central-1.amazonaws.com/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.il-central-1.api.aws/ClientCustomizations/ByOrgName/"
				),
                true )},
		{ "wszhy", new Region(
				Name: "wszhy",
				BrokerService: new IpFallbackEndpoint(
					"https://ws-broker-service.cn-northwest-1.amazonaws.com.cn/",
					"https://ws-broker-service.cn-northwest-1.api.amazonwebservices.com.cn"
				),
				DrpService: new IpFallbackEndpoint("drp-zhy.amazonworkspaces.com",
					"drp-workspaces.cn-northwest-1.api.amazonwebservices.com.cn"
				),
				Stage: "prod",
				Environment: "zhy",
				BrandingUrl: "https://workspaces-client-assets.s3.cn-northwest-1.amazonaws.com.cn/",
				WspUrl: "https://workspaces-clients-properties.s3.cn-northwest-1.amazonaws.com.cn/",
				SkylightUrl: new IpFallbackEndpoint("https://skylight-client-ds.cn-northwest-1.amazonaws.com.cn",
					"https://skylight-client-ds.cn-northwest-1.api.amazonwebservices.com.cn"
				),
				InternetIndicatorUrl: "https://connectivity.amazonworkspaces.awsapps.cn",
				LoginPageCssUrl: "https://workspaces-clients-css.s3.cn-northwest-1.amazonaws.com.cn/workspaces_v3.css",
				LegalTextViewerEndpoint: "https://workspaces-clients-css.s3.cn-northwest-1.amazonaws.com.cn/",
				ClientDownloadUrl: "https://clients.amazonworkspaces.awsapps.cn",
				ClientTermsAndConditionsUrl: "https://clients.amazonworkspaces.awsapps.cn/app-terms.html",
				ConfigurationEndpoint: new IpFallbackEndpoint(DefaultConfigurationEndpoint),
				HighDpiHelpUrl: ZhyHighDpiHelpUrl,
				MarketplaceId: "AAHKV2X7AFYLW",
				CrashReportServiceEndpoint: "https://det-ta-g7g.amazon.com",
				AwsServiceTermsUrl: ZhyAwsServiceTermsUrl,
				WspGAFlagUrl: ZhyWspGAFlagUrl,
				SetDcvHardwareAccelerationHelpLinkUrl: ZhyHardwareAccelerationHelpUrl,
				BrokerCustomizationsService: new IpFallbackEndpoint(
					"https://ws-client-service.cn-northwest-1.amazonaws.com.cn/ClientCustomizations/ByOrgName/",
					"https://ws-client-service.cn-northwest-1.api.amazonwebservices.com.cn/ClientCustomizations/ByOrgName/"
				),
				AutoLogUploadHelpUrl: DefaultAutoLogUploadHelpUrl,
				LogUploadEnabledStatus: false)
		}
	}.ToImmutableDictionary().AddRange(LocalServiceRegion());

    /// <summary>
    /// The one setting that points the client at a service on this machine: the environment variable
    /// WSC_SERVICE_URL (e.g. http://127.0.0.1:8443/) adds the region "WSlocal" whose endpoints all lie under
    /// that address, so a registration code WSlocal+XXXXXX reaches it. Unset, All holds only the regions above.
    /// </summary>
    public const string LocalServiceUrlSetting = "WSC_SERVICE_URL";
    /// <summary>
    /// The same constant is both the key of the extra All entry and that Region's Name, so the two
    /// cannot drift apart as they could with separate literals. Keys compare ordinally and
    /// case-sensitively, so "wslocal" or "WSLOCAL" finds nothing. No update map in this class has a
    /// key for this name.
    /// </summary>
    public const string LocalServiceRegionName = "WSlocal";
    /// <summary>
    /// An iterator method: its body runs only when AddRange enumerates it inside All's initializer.
    /// It yields either nothing or one pair whose key equals the Region's Name, as All requires.
    /// ImmutableDictionary.AddRange throws ArgumentException when a key is already present with a
    /// different value. Giving any built-in entry this name would therefore break type
    /// initialization whenever the variable is set. The names and values it reads are declared
    /// below All, which works only because they are const; as static readonly fields they would
    /// still be null here.
    /// </summary>
    private static IEnumerable<KeyValuePair<string, Region>> LocalServiceRegion()
    {
        // Read from the process environment while All is being initialized, which happens once per
        // process. Setting or clearing the variable afterwards neither adds nor removes the entry.
        // GetEnvironmentVariable returns null when the variable is not defined.
        var url = System.Environment.GetEnvironmentVariable(LocalServiceUrlSetting);
        // IsNullOrWhiteSpace treats an unset, empty or all-blank value alike. None of them creates
        // an entry, and none reaches the Uri parse below, where a bad value would throw during
        // type initialization.
        if (string.IsNullOrWhiteSpace(url))
        {
            // Ends the iterator with no items, so AddRange receives an empty sequence and All
            // keeps exactly the entries listed above.
            yield break;
        }
        // Strips every trailing slash and then adds exactly one, so "X", "X/" and "X///" all
        // become "X/". The suffixes below then attach cleanly; for example, "X/" plus "branding/"
        // gives "X/branding/" with no doubled or missing slash. Only slashes are trimmed, so any
        // other surrounding characters stay in the value.
        url = url.TrimEnd('/') + "/";
        // Positional arguments bind in the same 23-slot order the isolated-partition entries spell
        // out by name. The url itself becomes the broker and configuration endpoint, and its Host
        // alone becomes the DRP endpoint, with scheme, port and path dropped. Metrics, branding,
        // properties, legal and customization addresses are paths under the url. "terms.html"
        // fills both terms slots and "help" fills all three help slots, the flag URL and crash
        // endpoint are null, and log upload is off. A relative value makes new Uri throw
        // UriFormatException, which here surfaces as a TypeInitializationException on first use of
        // Regions.
        yield return new KeyValuePair<string, Region>(LocalServiceRegionName, new Region(
            LocalServiceRegionName,
            new IpFallbackEndpoint(url),
            new IpFallbackEndpoint(new System.Uri(url).Host),
            "prod",
            "local",
            url + "branding/",
            url + "properties/",
            new IpFallbackEndpoint(url + "metrics"),
            url + "connectivity",
            url + "signin.css",
            url + "legal/",
            url + "download",
            url + "terms.html",
            new IpFallbackEndpoint(url),
            url + "help",
            DefaultMarketplaceId,
            NoCrashReportServiceEndpoint,
            url + "terms.html",
            null,
            url + "help",
            new IpFallbackEndpoint(url + "customizations/"),
            url + "help",
            false));
    }
}
