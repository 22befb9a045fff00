using System;

namespace WorkSpacesClient.Common.Services.ResumableDownload
{
 /// <summary>
 /// Class to configure the retry behavior and chunk size of a ResumableDownload.
 /// </summary>
 public class RetryConfiguration
 {
  /// <summary>
  /// The amount of retries for retryable actions before a zip download is aborted.
  /// </summary>
  public int MaxRetries { get; set; } = 3;

  /// <summary>
  /// The base delay for exponential backoff, which is exponentiated for each retry attempt.
  /// </summary>
  public TimeSpan BaseDelay { get; set; } = TimeSpan.FromSeconds(5);

  /// <summary>
  /// The maximum random jitter to add to the backoff. Useful to avoid simultaneous retries by clients.
  /// </summary>
  public int MaxJitterMilliseconds { get; set; } = 5000;

  /// <summary>
  /// The size of the buffer to use when reading and writing a download stream.
  /// </summary>
  public int BufferSize { get; set; } = 81920;
 }
}
