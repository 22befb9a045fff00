using WorkSpacesClient.Common.Infrastructure;
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    /// <summary>
    /// Interface for Self Serve Presenter Output for manipulating the change compute type UI
    /// </summary>
    public interface IChangeComputeTypePresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// View side of the compute type dialog; the current type is passed so it can be marked.
        /// </summary>
        void CloseDialog();

        void SetComputeTypeList(List<string> computeTypeList, string currentComputeType);
    }
}
