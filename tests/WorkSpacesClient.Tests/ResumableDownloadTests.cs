/*
 * Tests that the resumable download service continues a dropped transfer with a range request
 * starting at the bytes already written. A fake server sends the first 40,000 bytes of a
 * 100,000-byte body and then throws on the next read, as a reset connection would. Its range
 * request records the start offset and serves the rest of the body. Disk space, jitter and retry
 * delay are all set so that they do not hold the download back.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.ResumableDownload;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using Xunit;

namespace WorkSpacesClient.Tests
{
    public class ResumableDownloadTests
    {
        /// <summary>
        /// The bytes cycle through 0 to 255 (index 256 gives 0 again), so a chunk written at the
        /// wrong offset changes the content and fails the final comparison.
        /// </summary>
        private static readonly byte[] Content = Enumerable.Range(0, 100_000).Select(i => (byte)i).ToArray();

        [Fact]
        public async Task RetryAfterConnectionDropResumesFromTheBytesAlreadyWritten()
        {
            var server = new DroppingServer();
            var destination = Path.Combine(Directory.CreateTempSubdirectory("download-").FullName, "setup.bin");
            // A zero base delay and no jitter make the retry immediate. With 8192-byte buffers the
            // 40,000 bytes arrive over five reads before the drop.
            var service = new ResumableDownloadService(server, new FileSystem(), new AnyDiskSpace(), new DefaultDelayProvider(),
                new NoJitter(), new RetryConfiguration { BaseDelay = TimeSpan.Zero, BufferSize = 8192 });

            var result = await service.DownloadAsync("http://updates/setup.bin", destination, maxDownloadBytesPerSecond: long.MaxValue);

            // A resume from exactly 40,000 shows that the service counted every byte written
            // before the failure.
            Assert.Equal(DroppingServer.DropAt, server.ResumedFrom);
            Assert.Equal(Content, File.ReadAllBytes(result.FilePath));
        }

        private sealed class DroppingServer : IResumableHttpClient
        {
            public const int DropAt = 40_000;
            public long? ResumedFrom;

            public Task<DownloadMetadata> GetMetadataAsync(string url, CancellationToken cancellationToken = default) =>
                Task.FromResult(new DownloadMetadata("\"v1\"", Content.Length, true));

            public Task<Stream> GetStreamAsync(string url, CancellationToken cancellationToken = default) =>
                Task.FromResult<Stream>(new DroppedStream(Content[..DropAt]));

            public Task<Stream> GetRangeAsync(string url, long fromByte, long? toByte = null, CancellationToken cancellationToken = default)
            {
                ResumedFrom = fromByte;
                // Serves from the requested offset to the end of the content; toByte is ignored.
                return Task.FromResult<Stream>(new MemoryStream(Content[(int)fromByte..]));
            }
        }

        private sealed class DroppedStream(byte[] head) : MemoryStream(head)
        {
            public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) =>
                Position < Length ? base.ReadAsync(buffer, offset, count, cancellationToken) : throw new IOException("Connection reset by peer");
        }

        private sealed class AnyDiskSpace : IDiskSpaceChecker
        {
            public long GetAvailableSpaceBytes(string path) => long.MaxValue;

            /// <summary>
            /// Reports unlimited space for every request, whatever the sizes passed.
            /// </summary>
            public DiskSpaceCheckResult CheckSufficientSpace(string destinationPath, long requiredBytes, long alreadyDownloadedBytes = 0, long bufferBytes = 167_772_160) =>
                new DiskSpaceCheckResult(destinationPath, long.MaxValue, requiredBytes);
        }

        private sealed class NoJitter : IJitterGenerator
        {
            public int GetRandomJitterMs(int maxJitterMilliseconds) => 0;
        }
    }
}
