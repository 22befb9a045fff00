/*
 * Implements IAddInsManager with no behavior. IsFeatureEnabled is false, AddIns is always the same
 * empty list, LaunchAddIn gives a completed task holding null, and LoadAddIns completes at once.
 * Close, auto-launch and dispose do nothing, and AddInsChanged is never raised.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public sealed class EmptyAddInsManager : IAddInsManager
    {
        private readonly IEnumerable<AddInInfo> _addIns = new List<AddInInfo>();

        public event AddInsChangedEventHandler AddInsChanged;

        public bool IsFeatureEnabled => false;
        public IEnumerable<AddInInfo> AddIns => _addIns;

        public EmptyAddInsManager() { }

        public void CloseAddIn(AddInInfo addIn)
        {
        }

        public void Dispose()
        {
        }

        public Task<AddInInfo> LaunchAddIn(AddInInfo addIn)
        {
            return Task.FromResult<AddInInfo>(null);
        }

        public Task LoadAddIns(string orgName)
        {
            return Task.CompletedTask;
        }

        public void SetAutoLaunch(bool value)
        {
        }
    }
}
