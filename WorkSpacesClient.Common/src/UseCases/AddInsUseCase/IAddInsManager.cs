/*
 * Manages an organization's add-ins: LoadAddIns takes the organization name, AddIns exposes the
 * current set, LaunchAddIn and CloseAddIn act on one entry, and AddInsChanged uses the delegate
 * declared here. IsFeatureEnabled and SetAutoLaunch toggle behaviour, and owners dispose it.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public delegate void AddInsChangedEventHandler(object sender, AddInsChangedEventArgs e);
    public interface IAddInsManager : IDisposable
    {
        event AddInsChangedEventHandler AddInsChanged;

        bool IsFeatureEnabled { get; }

        IEnumerable<AddInInfo> AddIns { get; }

        Task LoadAddIns(string orgName);

        Task<AddInInfo> LaunchAddIn(AddInInfo addIn);

        void CloseAddIn(AddInInfo addIn);

        void SetAutoLaunch(bool value);
    }
}
