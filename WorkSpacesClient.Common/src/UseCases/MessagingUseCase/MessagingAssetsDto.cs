/*
 * Carries the result of a messaging lookup to the screen: whether there is a message, its text,
 * and an optional stylesheet endpoint.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    public class MessagingAssetsDto
    {
        public bool HasMessage { get; set; }

        public string MessagingDescription { get; set; }

        /// <summary>
        /// Both builders in MessagingGateway leave this null.
        /// </summary>
        public string MessagingStyleCssEndpoint { get; set; }
    }
}
