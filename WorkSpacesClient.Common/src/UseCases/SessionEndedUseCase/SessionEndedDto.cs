/*
 * Immutable bundle of what a session-ended screen needs: the title, the user name, two texts, and
 * flags for hiding reconnect, showing a spinner and showing links. All properties have private
 * setters, so the constructor is the only place values are set. The arguments are stored exactly
 * as given, with no validation or defaults.
 */
namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    public class SessionEndedDto
    {
        public string Title { get; private set; }

        public string UserName { get; private set; }

        public string CustomDescription { get; private set; }

        public string LocalizedMessage { get; private set; }

        public bool ShouldHideReconnectButton { get; private set; }

        public bool ShouldShowSpinner { get; private set; }

        public bool ShouldShowLinks { get; private set; }

        public SessionEndedDto(
            string title,
            string userName,
            string customDescription,
            string localizedMessage,
            bool shouldHideReconnectButton,
            bool shouldShowSpinner,
            bool shouldShowLinks)
        {
            Title = title;
            UserName = userName;
            CustomDescription = customDescription;
            LocalizedMessage = localizedMessage;
            ShouldHideReconnectButton = shouldHideReconnectButton;
            ShouldShowSpinner = shouldShowSpinner;
            ShouldShowLinks = shouldShowLinks;
        }
    }
}
