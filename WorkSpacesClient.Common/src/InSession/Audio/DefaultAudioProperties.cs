/*
 * Default audio stream format: 44.1 kHz, two channels, 32-bit floating-point PCM samples.
 */
namespace WorkSpacesClient.Common.InSession.Audio
{
    public static class DefaultAudioProperties
    {
        public const double SampleRate = 44100;
        public const int Channels = 2;
        public const int BitDepth = 32;
        public const PCMFormat Format = PCMFormat.Float;
    }
}
