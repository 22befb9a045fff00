/*
 * Describes one selectable language: its culture name, its English name and its name written in
 * that language itself.
 */
namespace WorkSpacesClient.Common.Services.Localization
{
    public class Language
    {
        /// <example>en-US</example>
        public string Locale { get; set; }

        /// <example>English</example>
        public string Name { get; set; }

        /// <example>English</example>
        public string LocalizedName { get; set; }
    }
}
