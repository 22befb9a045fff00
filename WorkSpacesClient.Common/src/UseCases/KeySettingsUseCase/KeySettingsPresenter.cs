/*
 * Shows the stored key settings when the use case begins. On save it compares the submission with
 * a fresh snapshot from the interactor and writes only when they differ.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.KeySettingsUseCase
{
    public class KeySettingsPresenter : PresenterBase<IKeySettingsPresenterOutput>, IKeySettingsPresenterInput
    {
        readonly IKeySettingsInteractor _interactor;

        public KeySettingsPresenter(IKeySettingsInteractor interactor)
        {
            ThrowIf.Argument.IsNull(interactor, nameof(interactor));
            _interactor = interactor;
        }

        public async Task BeginUseCase()
        {
            // The null-conditional call skips the update when no view is set.
            Ui?.ShowCurrentSettings(_interactor.GetSettings());
        }

        public async Task SaveSettings(KeySettings settings)
        {
            ThrowIf.Argument.IsNull(settings, nameof(settings));

            KeySettings currentSettings = _interactor.GetSettings();
            // Equality includes IsDefault, so a submission with the same key options but a
            // different IsDefault flag still counts as a change and is saved. Only the unchanged
            // case closes the Ui here.
            if (settings.Equals(currentSettings))
            {
                Ui?.Close();
                return;
            }

            await _interactor.SaveSettings(settings).ConfigureAwait(true);
        }
    }
}
