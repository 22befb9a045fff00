using Android.Util;

namespace WorkSpacesClient.Droid.UseCases.RegistrationUseCase
{
    public interface IRegCodeSelectHandler
    {
        /// <summary>
        ///  Handles the selected reg code
        /// </summary>
        /// <param name="position"></param>
        void HandleSelectedRegCode(int position);
    }
}
