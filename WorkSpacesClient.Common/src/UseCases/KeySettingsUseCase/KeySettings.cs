/*
 * Holds the keyboard mapping options as a value that can be compared and copied, which
 * KeySettingsPresenter uses to tell whether a submission differs from what is stored.
 */
namespace WorkSpacesClient.Common.UseCases.KeySettingsUseCase
{
    public class KeySettings
    {
        /// <summary>
        /// These two are nullable, and null is a distinct third state: the equality check treats
        /// null as equal only to null.
        /// </summary>
        public bool? CmdToCtrlEnabled { get; set; }
        public bool? RightClickShortcutEnabled { get; set; }
        public bool OptionToAltEnabled { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>
        /// Returns false for null or for any object that is not a KeySettings.
        /// </summary>
        public override bool Equals(object obj)
        {
            KeySettings other = obj as KeySettings;

            return other != null && Equals(other);
        }

        /// <summary>
        /// All four properties are compared, IsDefault included, so two objects with identical key
        /// options but different IsDefault are not equal.
        /// </summary>
        protected bool Equals(KeySettings other)
        {
            return CmdToCtrlEnabled == other.CmdToCtrlEnabled &&
                   RightClickShortcutEnabled == other.RightClickShortcutEnabled &&
                   OptionToAltEnabled == other.OptionToAltEnabled &&
                   IsDefault == other.IsDefault;
        }

        /// <summary>
        /// Every property is a value type, so the copy shares no state with the original.
        /// </summary>
        public KeySettings DeepClone()
        {
            return new KeySettings()
            {
                CmdToCtrlEnabled = CmdToCtrlEnabled,
                RightClickShortcutEnabled = RightClickShortcutEnabled,
                OptionToAltEnabled = OptionToAltEnabled,
                IsDefault = IsDefault,
            };
        }
    }
}
