/*
 * XmlSerializer object model for an RSS update feed: the rss root carries a version attribute and
 * one channel, the channel carries descriptive text and a single item, and the item carries
 * release details, a batch number, three download-policy values and an enclosure whose attributes
 * describe the installer. XmlSerializer fills each object through its property setters, so the
 * setters are where values read from XML arrive. The three download-policy properties each pair
 * with a *Specified flag that their setters raise, which lets a value read from the feed be told
 * apart from the built-in default it replaces.
 */
namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase {
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer model of an RSS update feed; element and attribute names follow the property
    /// names exactly, so renaming them breaks parsing.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class rss {
        
        /// <summary>
        /// Stays null when the feed has no channel element, so code reaching item through channel
        /// must check it first.
        /// </summary>
        private rssChannel channelField;
        
        /// <summary>
        /// Parsed as a decimal, so a version attribute such as "2.0" becomes 2.0m, while a
        /// non-numeric value fails deserialization of the whole feed.
        /// </summary>
        private decimal versionField;
        
        public rssChannel channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
            }
        }
        
        /// <summary>
        /// Read from the root element's attributes, not from a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// Anonymous XML type, so its element name comes from the rss.channel property rather than from
    /// this class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rssChannel {
        
        /// <summary>
        /// Each of these text values is null when its element is missing.
        /// </summary>
        private string titleField;
        
        private string linkField;
        
        private string descriptionField;
        
        private string languageField;
        
        /// <summary>
        /// Holds a single item; when several item elements appear, this keeps only the one read
        /// last.
        /// </summary>
        private rssChannelItem itemField;
        
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <summary>
        /// Read from the item element; a feed without one leaves this null.
        /// </summary>
        public rssChannelItem item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rssChannelItem {
        
        private string titleField;
        
        private string descriptionField;
        
        /// <summary>
        /// Kept as raw text, so a malformed date does not fail deserialization and any date parsing
        /// is left to the reader of this value.
        /// </summary>
        private string pubDateField;
        
        private string releaseNotesLinkField;
        
        /// <summary>
        /// Null when the item has no enclosure element, which leaves no installer attributes to
        /// read.
        /// </summary>
        private rssChannelItemEnclosure enclosureField;
        
        /// <summary>
        /// A byte, so a batch value outside 0 to 255 fails deserialization.
        /// </summary>
        private byte batchField;

        /// <summary>
        /// 360 minutes (6 h) applies when the feed omits the element.
        /// </summary>
        private int maxInitialDelayMinutesField = Services.DownloadPolicy.DefaultDownloadMaxDelayMinutes;

        /// <summary>
        /// Defaults to 629145600 bytes = 600 × 1024 × 1024 (600 MiB) when the feed omits it.
        /// </summary>
        private long installerSizeBytesField = Infrastructure.DiskSpaceConstants.FallbackInstallerSize;

        /// <summary>
        /// Defaults to 3000000 bytes/s (3 MB/s) when the feed omits it.
        /// </summary>
        private long maxDownloadBytesPerSecondField = Services.DownloadPolicy.MaxDownloadBytesPerSecond;
        
        /// <summary>
        /// XmlSerializer reads the *Specified properties to tell an element that was present from
        /// one left at its default; the setters set these flags.
        /// </summary>
        private bool maxInitialDelayMinutesFieldSpecified;
        
        private bool installerSizeBytesFieldSpecified;

        private bool maxDownloadBytesPerSecondFieldSpecified;

        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string pubDate {
            get {
                return this.pubDateField;
            }
            set {
                this.pubDateField = value;
            }
        }
        
        public string releaseNotesLink {
            get {
                return this.releaseNotesLinkField;
            }
            set {
                this.releaseNotesLinkField = value;
            }
        }
        
        public rssChannelItemEnclosure enclosure {
            get {
                return this.enclosureField;
            }
            set {
                this.enclosureField = value;
            }
        }
        
        /// <summary>
        /// Has no *Specified partner, so a feed that omits batch cannot be told apart from one that
        /// sends 0.
        /// </summary>
        public byte batch {
            get {
                return this.batchField;
            }
            set {
                this.batchField = value;
            }
        }
        
        /// <summary>
        /// The setter raises the flag on every assignment, including assignments from code, so
        /// setting this property also marks it for writing.
        /// </summary>
        public int maxInitialDelayMinutes {
            get {
                return this.maxInitialDelayMinutesField;
            }
            set {
                this.maxInitialDelayMinutesField = value;
                this.maxInitialDelayMinutesFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// Kept out of the XML itself; it only controls whether maxInitialDelayMinutes is written
        /// and reports whether it was read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxInitialDelayMinutesSpecified {
            get {
                return this.maxInitialDelayMinutesFieldSpecified;
            }
            set {
                this.maxInitialDelayMinutesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A long, so installer sizes above 2 GiB fit; when omitted the getter returns the
        /// 629145600-byte fallback and installerSizeBytesSpecified stays false.
        /// </summary>
        public long installerSizeBytes {
            get {
                return this.installerSizeBytesField;
            }
            set {
                this.installerSizeBytesField = value;
                this.installerSizeBytesFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// Same role as maxInitialDelayMinutesSpecified, for installerSizeBytes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installerSizeBytesSpecified {
            get {
                return this.installerSizeBytesFieldSpecified;
            }
            set {
                this.installerSizeBytesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Assigning a value sets the flag; setting maxDownloadBytesPerSecondSpecified to false
        /// afterwards leaves out the element when writing but keeps the value in memory.
        /// </summary>
        public long maxDownloadBytesPerSecond {
            get {
                return this.maxDownloadBytesPerSecondField;
            }
            set {
                this.maxDownloadBytesPerSecondField = value;
                this.maxDownloadBytesPerSecondFieldSpecified = true;
            }
        }
        
        /// <summary>
        /// Same role as maxInitialDelayMinutesSpecified, for maxDownloadBytesPerSecond.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDownloadBytesPerSecondSpecified {
            get {
                return this.maxDownloadBytesPerSecondFieldSpecified;
            }
            set {
                this.maxDownloadBytesPerSecondFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// All four attributes are plain strings, so deserialization checks neither the signature
    /// format nor the url, and a missing attribute leaves its property null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rssChannelItemEnclosure {
        
        /// <summary>
        /// Read as an attribute on enclosure, not as a child element, as are type, url and version
        /// below.
        /// </summary>
        private string dsaSignatureField;
        
        private string typeField;
        
        private string urlField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dsaSignature {
            get {
                return this.dsaSignatureField;
            }
            set {
                this.dsaSignatureField = value;
            }
        }
        
        /// <summary>
        /// Taken as written in the feed; nothing here restricts it to a known media type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// Not parsed as a Uri here, so a malformed address only fails later where it is used.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <summary>
        /// A string, unlike rss.version, so dotted values with several parts such as "5.10.0" load
        /// without error, where a decimal would reject them.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }


}
