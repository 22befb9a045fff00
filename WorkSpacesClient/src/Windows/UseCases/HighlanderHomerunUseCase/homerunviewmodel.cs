/*
 * View model for the connection screen. It receives a HomerunConfig and status text from the
 * presenter through SetHomerunConfig and SetStatus, and forwards the connect and
 * change-registration-code commands back to the presenter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Windows.UseCases.HighlanderHomerunUseCase;

public class HomerunViewModel : WindowsViewModelBase<IHighlanderHomerunPresenterInput>, IHighlanderHomerunPresenterOutput, IDisposable
{
    /// <summary>
    /// Assigning this public field directly bypasses the dto setter, so neither change notification
    /// nor CsbUrl is updated.
    /// </summary>
    public HomerunConfig _dto;
    private string _status;
    private string _csbUrl;

    public HomerunConfig dto
    {
        get => _dto;
        set
        {
            SetProperty(ref _dto, value);
            // Copies the URL out so bindings on CsbUrl refresh. A null config throws here.
            this.CsbUrl = _dto.CsbUrl;
        }
    }
    public string Status
    {
        get => _status;
        set
        {
            SetProperty(ref _status, value);
        }
    }
    public RelayCommand LoadHomerunCommand { get; }
    public string CsbUrl 
    { 
        get => _csbUrl;
        set => SetProperty(ref _csbUrl, value);
    }
    public string CsbUsername { get; set; }
    public string CsbPassword { get; set; }
    public string HostIP { get; set; }
    public string Hostname { get; set; }
    public string HostPort { get; set; }
    public string ClientVersion { get; set;}
    public HomerunViewModel()
    {
        // Both commands are always enabled.
        LoadHomerunCommand = new RelayCommand(ConnectToHomerun, () => true);
        ChangeRegistrationCodeCommand = new RelayCommand(ChangeRegistrationCode, () => true);
    }
    public void SetHomerunConfig(HomerunConfig homerunConfig)
    {         
        dto = homerunConfig;
    }
    public void SetStatus(string message)
    {
        Status = message;
    }
    private async void ConnectToHomerun()
    {
        // ConfigureAwait(true) resumes on the UI thread. The presenter receives the same config
        // object the password box writes into.
        await Presenter.Connect(this.dto).ConfigureAwait(true);
    }

    public RelayCommand ChangeRegistrationCodeCommand { get; } 
    
    private void ChangeRegistrationCode()
    {
        Presenter.ChangeRegistrationCode();
    }
}
