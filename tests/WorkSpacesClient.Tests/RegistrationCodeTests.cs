/*
 * Tests building registration data from a code through the Linux program's container. A
 * well-formed code is trimmed and resolved to the region named by its prefix. A lowercase body or
 * an unknown prefix is refused with the format error code.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using Xunit;

namespace WorkSpacesClient.Tests
{
    public class RegistrationCodeTests
    {
        private static IRegistrationBuilderInteractor Builder => LinuxProgram.Resolve<IRegistrationBuilderInteractor>();

        [Fact]
        public async Task WellFormedCodeResolvesToTheRegionOfItsPrefix()
        {
            var registration = await Builder.BuildRegistrationData(" WSpdx+ABC123 ");

            Assert.Equal("WSpdx+ABC123", registration.FullRegistrationCode);
            // Same requires the very region object held in Regions.All, not an equal copy.
            Assert.Same(Regions.All["WSpdx"], registration.Region);
            Assert.Equal(RegistrationType.RegistrationCode, registration.Type);
        }

        [Theory]
        [InlineData("WSpdx+abc123")]
        [InlineData("XXnone+ABC123")]
        public async Task MalformedCodeIsRefused(string code)
        {
            var e = await Assert.ThrowsAsync<WorkspacesClientException>(() => Builder.BuildRegistrationData(code));

            Assert.Equal(ErrorCode.RegCodeFormatInvalid, e.ErrorCode);
        }
    }
}
