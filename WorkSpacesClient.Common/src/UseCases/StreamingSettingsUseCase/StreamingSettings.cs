/*
 * Holds the streaming display option. Value equality on IsHighDpiMode lets a presenter tell
 * whether edited settings differ from the current ones, and DeepClone produces an independent
 * copy.
 */
namespace WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase
{
    public class StreamingSettings
    {
        public bool IsHighDpiMode { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is StreamingSettings other))
            {
                return false;
            }
            return Equals(other);
        }

        protected bool Equals(StreamingSettings other)
        {
            return IsHighDpiMode == other.IsHighDpiMode;
        }

        public StreamingSettings DeepClone()
        {
            return new StreamingSettings
            {
                IsHighDpiMode = this.IsHighDpiMode
            };
        }
    }
}
