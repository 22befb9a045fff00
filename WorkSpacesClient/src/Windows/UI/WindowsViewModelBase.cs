using System;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Windows.UI
{
    /// <summary>
    /// Base of the WPF view models: each is the presenter output of one use case and talks back to
    /// its presenter through Presenter. A language change refreshes every binding.
    /// </summary>
    public abstract class WindowsViewModelBase<TPresenterInput> : ObservableObject, IDisposable
        where TPresenterInput : class, IPresenterInputBase
    {
        private bool _disposed;

        protected TPresenterInput Presenter { get; private set; }

        protected WindowsViewModelBase()
        {
            if (LocalizedStrings.LocalizationManager != null)
            {
                LocalizedStrings.LocalizationManager.PropertyChanged += OnLanguageChanged;
            }
        }

        public virtual void SetPresenter(TPresenterInput presenter)
        {
            Presenter = presenter;
        }

        protected virtual void OnLanguageChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(string.Empty);
        }

        public virtual void OnDispose()
        {
            if (LocalizedStrings.LocalizationManager != null)
            {
                LocalizedStrings.LocalizationManager.PropertyChanged -= OnLanguageChanged;
            }
            Presenter = null;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            OnDispose();
        }
    }
}
