/*
 * Builds a mailto launch string for feedback. The subject is fixed once at construction from the
 * device's platform and product version. The address starts at a built-in default and can be
 * replaced by callers.
 */
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SendFeedbackUseCase
{
    public class SendFeedbackInteractor
    {
        public string EMail { get; set; } = "workspaces-feedback@feedback.example";
        public string Subject { get; }
        private readonly IDevice _device;

        public SendFeedbackInteractor(IDevice device)
        {
            _device = device;
            Subject = $"WorkSpaces {_device.Platform} Client v.{_device.ProductVersion} feedback";
        }

        public string GetEmailLaunchString(string email = "")
        {
            // A non-blank argument overwrites EMail for this call and every later one. A blank or
            // whitespace argument keeps the current address.
            if (!string.IsNullOrWhiteSpace(email))
            {
                EMail = email;
            }

            // The whole string is escaped in one pass, so spaces in the subject become %20. The
            // body is always empty.
            return System.Uri.EscapeUriString($"mailto:{EMail}" +
                $"?Subject={Subject}" +
                $"&Body={string.Empty}");
        }
    }
}
