/*
 * Tests that the log uploader orchestrator recovers when its first start fails. Every dependency
 * is a DispatchProxy that answers each call by the name of the method called. The publisher
 * factory throws on its first request only. The first Start returns false and the second returns
 * true, while the listener is started exactly once.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.LogUploader;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using Xunit;

namespace WorkSpacesClient.Tests
{
    public class LogUploaderOrchestratorTests
    {
        [Fact]
        public void StartRetriedAfterAFailedStartStartsTheUploader()
        {
            var listenerStarts = 0;
            var publisherRequests = 0;
            // listenerStarts++ returns the old count, boxed, as the answer to StartListener; every
            // other method gets null.
            var listener = Answering<IDiagnosticUploaderListener>(m => m.Name == "StartListener" ? listenerStarts++ : null);
            var orchestrator = new LogUploaderOrchestrator(
                Answering<IDiagnosticUploaderListenerFactory>(_ => listener),
                // The first request comes before any registration exists, as on a fresh install.
                Answering<IDiagnosticUploadPublisherFactory>(_ => ++publisherRequests == 1 ? throw new InvalidOperationException("no registration") : null),
                null,
                Answering<ISettingsInteractor>(m => m.Name switch
                {
                    "GetCurrentRegion" => Regions.All.Values.First(r => r.IsLogUploadEnabled),
                    "GetAdminAutoLogUploadSettingAsync" => Task.FromResult(true),
                    _ => true
                }),
                Answering<IDevice>(_ => "Linux"),
                null);

            Assert.False(orchestrator.Start());
            Assert.True(orchestrator.Start());
            Assert.Equal(1, listenerStarts);
        }

        /// <summary>
        /// Arguments are ignored, so every call to a given method gets the same answer.
        /// </summary>
        private static T Answering<T>(Func<MethodInfo, object> answer)
        {
            var proxy = DispatchProxy.Create<T, Answer>();
            ((Answer)(object)proxy).Reply = answer;
            return proxy;
        }

        public class Answer : DispatchProxy
        {
            public Func<MethodInfo, object> Reply;

            protected override object Invoke(MethodInfo targetMethod, object[] args) => Reply(targetMethod);
        }
    }
}
