using System;
using System.Threading.Tasks;
using Autofac;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Gtk;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using Xunit;

namespace Gtk.Tests
{
    public class IncreaseVolumeSizeTests
    {
        /// <summary>
        /// Workspace > Increase Disk Size: the Linux dialog, joined to its presenter as the program's
        /// dialog service joins them, shows the current sizes and the proposed new size that the
        /// presenter works out from the workspace's offered sizes (here root 60 -> 120, user 40).
        /// </summary>
        [Fact]
        public async Task ViewShowsTheSizesThePresenterHandsIt()
        {
            var arguments = GtkDisplay.Prepare();
            global::Gtk.Application.Init("Gtk.Tests", ref arguments);
            var program = new GtkBootstrap(new WindowWithoutDisplay()).GetContainer()
                .BeginLifetimeScope(b => b.RegisterInstance<IIncreaseVolumeSizeInteractor>(new OfferedSizes()));
            var presenter = program.Resolve<IncreaseVolumeSizePresenter>();
            var view = new IncreaseVolumeSizeView();
            view.SetPresenter(presenter);
            presenter.SetInput(view);
            new BaseDialog<IncreaseVolumeSizePresenter>().SetView(view);

            await presenter.BeginUseCase();

            Assert.Contains("60", view.RootSizeLabel);
            Assert.Contains("40", view.UserSizeLabel);
            Assert.Matches(@"\bC\b.*\b60\b.*\b120\b", view.IncreaseVolumeSizeLabel);
        }

        private class OfferedSizes : IIncreaseVolumeSizeInteractor
        {
            public string GetCurrentRootVolumeSize() => "60";
            public string GetCurrentUserVolumeSize() => "40";
            public string GetNewRootVolumeSize() => "120";
            public string GetNewUserVolumeSize() => "40";
            public DateTime GetIncreaseRootVolumeSizeAvailableTime() => DateTime.UtcNow;
            public DateTime GetIncreaseUserVolumeSizeAvailableTime() => DateTime.UtcNow;
            public Task IncreaseVolumeSize(IncreaseVolumeSizePresenter.DriveToIncrease driveToIncrease, string newVolumeSizeInGib) => Task.CompletedTask;
        }
    }
}
